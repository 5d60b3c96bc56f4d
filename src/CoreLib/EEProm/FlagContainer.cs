namespace CoreLib.EEProm
{
    /// <summary>
    /// Lega un flag al campo di bit che lo contiene; mostra la descrizione del flag
    /// </summary>
    public class FlagContainer
    {
        public BITMAP_N bitmap;
        public BITMAP_N flag;
        string descrizione;

        public FlagContainer(BITMAP_N bitmap, BITMAP_N flag, string descrizione)
        {
            this.bitmap = bitmap;
            this.flag = flag;
            this.descrizione = descrizione;
        }

        /// <summary>
        /// true se tutti i bit del flag sono impostati nel campo
        /// </summary>
        public bool Get()
        {
            return (bitmap.ToInt() & flag.ToInt()) == flag.ToInt();
        }

        public void Set()
        {
            bitmap.CopyFrom(bitmap.GetOR(flag));
        }

        public void UnSet()
        {
            bitmap.CopyFrom(bitmap.GetAND(flag.GetNOT()));
        }

        public void Zero()
        {
            bitmap.SetZERO();
        }

        /// <summary>
        /// true se il campo vale esattamente il flag
        /// </summary>
        public bool Uguale()
        {
            return bitmap.ToInt() == flag.ToInt();
        }

        public override string ToString()
        {
            return descrizione;
        }
    }

    public class CmbItem
    {
        public object chiave;
        public string descrizione;

        public CmbItem(object chiave, string descrizione)
        {
            this.chiave = chiave;
            this.descrizione = descrizione;
        }

        public override string ToString()
        {
            return descrizione;
        }
    }

    public enum TIPO_INTERFACCIA
    {
        USCITA_ALLARME = 0,
        RICEVITORE_IP = 1
    }
}
