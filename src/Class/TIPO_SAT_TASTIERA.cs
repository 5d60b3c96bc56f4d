namespace Zenlatro.Class
{
    public class TIPO_SAT_TASTIERA:Satellite
    {
        public TIPO_SAT_TASTIERA()
        {
            this.nome = _TL("TASTIERA");
            this.idSat = -1;//Stesso ragionamento della centrale
            this.zona_disponibile = new bool[36];
            wireless = false;
            // A keypad is handled as a satellite with one zone, so the other 35 entries stay
            // false.
            for (int k = 0; k < 36; k++)
            {
                this.zona_disponibile[k] = false;
            }
            this.zona_disponibile[0] = true;//La tastiera piò avere massimo 1 zona sola
        }
    }
    
}
