/*
 * Defines a wired satellite type with id 1 whose 36 zones are all available.
 */
using Zenlatro.Class;

namespace Zenlatro.Class
{
    public class TIPO_SAT_XSAT36 : Satellite
    {
        public TIPO_SAT_XSAT36()
        {           
            this.nome = _TL("XSAT36 / XSAT PW");
            this.idSat = 1;
            this.zona_disponibile = new bool[36];
            wireless = false;
            for (int k = 0; k < 36; k++)
            {
                this.zona_disponibile[k] = true;
            }
        }
        }
}
