/*
 * Defines a wired satellite type with id 4 that makes two blocks of eight zones available in its
 * 36-slot mask.
 */
using Zenlatro.Class;

namespace Zenlatro.Class
{
    public class TIPO_SAT_SAT03_04 : Satellite
    {
        public TIPO_SAT_SAT03_04()
        {            
            this.nome = Satellite._TL("SAT. 03_04");
            this.idSat = 4;
            this.zona_disponibile = new bool[36];
            wireless = false;
            for (int k = 0; k < 36; k++)
            {
                this.zona_disponibile[k] = false;
            }
            for (int i = 0; i < 8; i++)
            {
                this.zona_disponibile[i] = true;
            }
            // Indices 8 to 19 and 28 to 35 stay false from the clearing loop.
            for (int i = 20; i < 28; i++)
            {
                this.zona_disponibile[i] = true;
            }
        }
}
}
