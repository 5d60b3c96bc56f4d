/*
 * Defines a wired double satellite type with id 5 whose availability mask leaves 32 of its 36 zone
 * slots usable.
 */
using Zenlatro.Class;

namespace Zenlatro.Class
{
    public class TIPO_SAT_SAT03P: Satellite
    {
        public TIPO_SAT_SAT03P()
        {
            this.nome = _TL("SAT. 03 Doppio");
            this.idSat = 5;
            this.zona_disponibile = new bool[36];
            wireless = false;
            for (int k = 0; k < 36; k++)
            {
                this.zona_disponibile[k] = false;
            }
            // The three ranges re-enable indices 0–7, 10–17 and 20–35 after the full clear, so
            // only 8, 9, 18 and 19 stay unavailable.
            for (int i = 0; i < 8; i++)
            {
                this.zona_disponibile[i] = true;
            }
            for (int i = 10; i < 18; i++)
            {
                this.zona_disponibile[i] = true;
            }
            for (int i = 20; i < 36; i++)
            {
                this.zona_disponibile[i] = true;
            }
        }
    }
}
