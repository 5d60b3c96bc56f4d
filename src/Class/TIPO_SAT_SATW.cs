/*
 * Defines a wireless satellite type with id 8 that has zones 0–7 and 20–27 available and labels
 * its terminals as sensor numbers.
 */
using Zenlatro.Class;

namespace Zenlatro.Class
{
    public class TIPO_SAT_SATW : Satellite
    {
        public TIPO_SAT_SATW()
        {            
            this.nome = Satellite._TL("SAT. W");
            this.idSat = 8;
            this.zona_disponibile = new bool[36];
            wireless = true;
            for (int k = 0; k < 36; k++)
            {
                this.zona_disponibile[k] = false;
            }
            for (int i = 0; i < 8; i++)
            {
                this.zona_disponibile[i] = true;
            }
            for (int i = 20; i < 28; i++)
            {
                this.zona_disponibile[i] = true;
            }
        }
        /// <summary>
        /// A base terminal keeps its own number, and any other is shifted down by 12, so a non-base
        /// nm of 21 reads as sensor 9.
        /// </summary>
        public override string GetDescrizioneMorsetto(int nm)
        {
            if (IsBase(nm))
            {
                return Satellite._TL("Sensore") + " " + nm;
            }
            return Satellite._TL("Sensore") + " " + (nm - 12);
        }
    }
}
