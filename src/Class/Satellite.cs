/*
 * Describes the satellite models as subclasses of Satellite. Each constructor fills in a display
 * name, a numeric id and a 36-slot array marking which terminals exist. The virtual methods turn
 * terminal numbers into labels and into an ordered list of usable terminals. Terminal numbers are
 * 1-based while zona_disponibile is 0-based, so slot i stands for terminal i+1. Models whose
 * sensor numbering differs from their terminal numbering override both methods instead of relying
 * on the array.
 */
namespace Zenlatro.Class
{
    /// <summary>
    /// Tipo di satellite: zone disponibili e descrizione dei morsetti.
    /// I morsetti 1-20 sono della scheda base, 11-20 e 29-36 della seconda scheda (doppio)
    /// </summary>
    public abstract class Satellite
    {
        public string nome;
        public int idSat;
        /// <summary>
        /// Indexed by terminal number minus one; every constructor here allocates 36 entries.
        /// </summary>
        public bool[] zona_disponibile;
        public bool wireless;
        public bool is_virtual;

        /// <summary>
        /// Looks the text up through the language manager of the shared ZenlatroClass.mainP
        /// instance, so names and labels follow the current language.
        /// </summary>
        protected static string _TL(string s)
        {
            return ZenlatroClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        public virtual string GetDescrizioneMorsetto(int nm)
        {
            return _TL("Sensore") + " " + nm;
        }

        /// <summary>
        /// Scans the array in index order, so the result is ascending. For example, slots 0, 1 and
        /// 10 set give {1, 2, 11}. A model with no slot set yields an empty array.
        /// </summary>
        public virtual int[] GetMorsettiAbilitati()
        {
            System.Collections.Generic.List<int> listamorsetti = new System.Collections.Generic.List<int>();
            for (int i = 0; i < zona_disponibile.Length; i++)
            {
                if (zona_disponibile[i]) listamorsetti.Add(i + 1);
            }
            return listamorsetti.ToArray();
        }

        public bool IsBase(int nm)
        {
            return nm >= 1 && nm <= 20;
        }

        /// <summary>
        /// Overlaps IsBase on 11-20, so the subclasses combine both tests to tell the four terminal
        /// groups apart.
        /// </summary>
        public bool IsDoppio(int nm)
        {
            return (nm >= 11 && nm <= 20) || (nm >= 29 && nm <= 36);
        }
    }
    public class TIPO_SAT_XSAT8:Satellite
    {
        public TIPO_SAT_XSAT8()
        {
            nome = _TL("XSAT8");
            idSat = 16;
            zona_disponibile = new bool[36];
            wireless = false;
            // Slots 0-19 end up set, so terminals 1-20 are usable.
            for (int i = 0; i < 36; i++) zona_disponibile[i] = false;
            for (int i = 0; i < 10;i++)
            {
                zona_disponibile[i] = true;
            }
            
            for (int i = 10; i < 20; i++)
            {
                zona_disponibile[i] = true;
            }


        }
    }
    public class TIPO_SAT_XSAT2 : Satellite
    {
        public TIPO_SAT_XSAT2()
        {
            nome = _TL("XSAT2");
            idSat = 17;
            zona_disponibile = new bool[36];
            wireless = false;
            for (int i = 0; i < 36; i++) zona_disponibile[i] = false;
            // Only terminals 1, 2, 11 and 12 end up enabled.
            for (int i = 0; i < 2; i++)
            {
                zona_disponibile[i] = true;
            }

            for (int i = 10; i < 12; i++)
            {
                zona_disponibile[i] = true;
            }

        }
    }
    public class TIPO_SAT_XSAT2D : Satellite
    {
        public TIPO_SAT_XSAT2D()
        {
            nome = _TL("XSAT2 Duale OC");
            idSat = 18;
            zona_disponibile = new bool[36];
            wireless = false;
            // No slot is set, so the inherited GetMorsettiAbilitati returns an empty array for
            // this model.
            for (int i = 0; i < 36; i++) zona_disponibile[i] = false;

        }
    }
    public class TIPO_SAT_XIO : Satellite
    {
        public TIPO_SAT_XIO()
        {
            nome = _TL("TIPO_SAT_XIO");
            idSat = 2;
            zona_disponibile = new bool[36];
            wireless = false;
            for (int i = 0; i < 36; i++) zona_disponibile[i] = false;

                zona_disponibile[0] = true;
                zona_disponibile[1] = true;
                zona_disponibile[2] = true;
            

        }
        public override string GetDescrizioneMorsetto(int nm)
        {
            return _TL("Mors. ") + " " + (nm).ToString();
        }
    }
    public class TIPO_SAT_SER : Satellite
    {
        public TIPO_SAT_SER()
        {
            nome = _TL("TIPO_SAT_SER");
            idSat = 24;
            zona_disponibile = new bool[36];
            wireless = false;
            // Every slot is set, but the GetMorsettiAbilitati override below builds its list
            // without reading the array.
            for (int i = 0; i < 36; i++) zona_disponibile[i] =true;


        }
        public override string GetDescrizioneMorsetto(int nm)
        {
            // Renumbers four groups of eight into consecutive sensors: 1-8 keep their number,
            // 21-28 become 9-16, 11-18 become 17-24 and 29-36 become 25-32. For example, 25 gives
            // sensor 13. Terminals 9, 10, 19 and 20 are labelled as terminals 1-4, and any other
            // number is returned bare.
            if (nm <= 8)
                return _TL("Sensore") + " " + (nm).ToString();
            if (nm >= 21 && nm <= 28)
                return _TL("Sensore") + " " + (nm-12).ToString();
            if (nm >= 11 && nm <= 18)
                return _TL("Sensore") + " " + (nm+6).ToString();
            if (nm >= 29 && nm <= 36)
                return _TL("Sensore") + " " + (nm-4).ToString();
            if (nm == 9 )
                return _TL("Mors. ") + " " + (1).ToString();
            if (nm == 10)
                return _TL("Mors. ") + " " + (2).ToString();
            if (nm == 19)
                return _TL("Mors. ") + " " + (3).ToString();
            if (nm == 20)
                return _TL("Mors. ") + " " + (4).ToString();
            else
                return nm.ToString();
        }
        public override int[] GetMorsettiAbilitati()
        {
            System.Collections.Generic.List<int> listamorsetti = new System.Collections.Generic.List<int>();
            // Lists all 36 terminals once each, in the order of the sensor numbers given by
            // GetDescrizioneMorsetto, with the four plain terminals last.
            listamorsetti.AddRange(new int[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            listamorsetti.AddRange(new int[] { 21, 22, 23, 24, 25, 26, 27, 28 });
            listamorsetti.AddRange(new int[] { 11, 12, 13, 14, 15, 16, 17, 18 });
            listamorsetti.AddRange(new int[] { 29, 30, 31, 32, 33, 34, 35, 36 });
            listamorsetti.AddRange(new int[] { 9, 10, 19, 20 });
            
            
            return listamorsetti.ToArray();
            
        }

    }
    public class TIPO_SAT_XHP_VIRT : Satellite
    {
        public TIPO_SAT_XHP_VIRT()
        {
            nome = _TL("XSATHP virtuale");
            idSat = 25;
            zona_disponibile = new bool[36];
            // wireless is not set here and keeps its default of false.
            is_virtual = true;
            for (int i = 0; i < 36; i++) zona_disponibile[i] = false;
            // The array enables terminals 1-8, 11-18 and 21-36, but the GetMorsettiAbilitati
            // override builds its own list.
            for (int i = 0; i < 8; i++)
                zona_disponibile[i] = true;
            for (int i = 10; i < 18; i++)
                zona_disponibile[i] = true;
            for (int i = 20; i < 36; i++)
                zona_disponibile[i] = true;
           
           
        }
        public override int[] GetMorsettiAbilitati()
        {
            System.Collections.Generic.List<int> listamorsetti = new System.Collections.Generic.List<int>();
            listamorsetti.AddRange(new int[] {1,2,3,4,5,6,7,8});
            listamorsetti.AddRange(new int[] { 21, 22, 23, 24, 25, 26, 27, 28 });
            // The second two groups are listed only when the global IDCentrale is 117 or 111.
            if (ZenlatroClass.IDCentrale == 117||ZenlatroClass.IDCentrale==111)
            {
                listamorsetti.AddRange(new int[] { 11, 12, 13, 14, 15, 16, 17, 18 });
                listamorsetti.AddRange(new int[] { 29, 30, 31, 32, 33, 34, 35, 36 });
            }

            return listamorsetti.ToArray();
        }
        public override string GetDescrizioneMorsetto(int nm)
        {
            // Uses the same renumbering as TIPO_SAT_SER, derived from the two range tests. 1-10
            // keep their number; 21-28, and anything below 1 or above 36, subtract 12; 11-20 add 6
            // (14 gives 20). Only 29-36 reach the last line and subtract 4 (33 gives 29).
            if(IsBase(nm)&&!IsDoppio(nm))
                return _TL("Sensore") + " " + nm;
            if(!IsBase(nm)&& !IsDoppio(nm))
            return _TL("Sensore") + " " + (nm-12);
            if(IsBase(nm)&& IsDoppio(nm))
                return _TL("Sensore") + " " + (nm+6);
            
            return _TL("Sensore") + " " +(nm-4);
        }
    }
}
