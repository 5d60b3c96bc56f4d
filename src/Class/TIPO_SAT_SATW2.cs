/*
 * Defines a wireless double satellite type with id 9 with 32 of 36 zones available. It lists its
 * enabled terminals explicitly and labels each terminal as a sensor number chosen by its base and
 * double flags.
 */
using System.Collections.Generic;
using Zenlatro.Class;

namespace Zenlatro.Class
{
    public class TIPO_SAT_SATW2 : Satellite
    {
        public TIPO_SAT_SATW2()
        {
            this.nome = Satellite._TL("SAT. W Doppio");
            this.idSat = 9;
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
            for (int i = 10; i < 18; i++)
            {
                this.zona_disponibile[i] = true;
            }
            for (int i = 20; i < 36; i++)
            {
                this.zona_disponibile[i] = true;
            }
        }
        
        /// <summary>
        /// Returns 1-based terminal numbers equal to the available zone indices plus one, with the
        /// two base blocks first and then the other two.
        /// </summary>
        public override int[] GetMorsettiAbilitati()
        {
            var r = new List<int>();
            r.AddRange(new int[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            r.AddRange(new int[] { 21, 22, 23, 24, 25, 26, 27, 28 });
            r.AddRange(new int[] { 11, 12, 13, 14, 15, 16, 17, 18 });
            r.AddRange(new int[] { 29, 30, 31, 32, 33, 34, 35, 36 });
            return r.ToArray();
        }
        /// <summary>
        /// Each base/double combination applies its own offset. For example, nm 29 becomes sensor
        /// 17 if it is neither base nor double, and sensor 25 if it is double but not base.
        /// </summary>
        public override string GetDescrizioneMorsetto(int nm)
        {
            if (IsBase(nm) && ! IsDoppio(nm))
            {
                return Satellite._TL("Sensore") + " " + nm;
            }
            if (!IsBase(nm) && !IsDoppio(nm))
            {
                return Satellite._TL("Sensore") + " " + (nm - 12);
            }
            if (IsBase(nm) && IsDoppio(nm))
            {
                return Satellite._TL("Sensore") + " " + (nm + 6);
            }
            return Satellite._TL("Sensore") + " " + (nm - 4);
        }
    }
}
