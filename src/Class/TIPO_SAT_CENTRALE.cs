using Zenlatro.Class;

namespace Zenlatro.Class
{
    public class TIPO_SAT_CENTRALE : Satellite
    {
        public TIPO_SAT_CENTRALE()
        {
            this.nome = _TL("CENTRALE");
            this.idSat = -1;//Non avremo mai un satellite di tipo centrale perchè di centrali ce n'è solo una
            this.zona_disponibile = new bool[36];
            wireless = false;
            
            is_virtual = false;
        
                for (int k = 0; k < 36; k++)
                {
                    this.zona_disponibile[k] = true;
                }
                //Tenere il seguente blocco per agevolare la convalida di iniziazione ed attivazione contro ZENLATRO 
                if (ZenlatroClass.IDCentrale != 117 && ZenlatroClass.IDCentrale != 111 )
                {
                    this.zona_disponibile[6] = false;
                    this.zona_disponibile[7] = false;
                    this.zona_disponibile[8] = false;
                    this.zona_disponibile[9] = false;
                    this.zona_disponibile[16] = false;
                    this.zona_disponibile[17] = false;
                    this.zona_disponibile[18] = false;
                    this.zona_disponibile[19] = false;
                }
        }
    }
}
