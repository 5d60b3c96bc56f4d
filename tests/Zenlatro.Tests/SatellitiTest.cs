/*
 * Checks how satellite types number and describe their terminals. TIPO_SAT_XHP_VIRT and
 * TIPO_SAT_CENTRALE depend on the static ZenlatroClass.IDCentrale, which the tests set and always
 * restore in finally.
 */
using Xunit;
using Zenlatro.Class;

namespace Zenlatro.Tests
{
    public class SatellitiTest : Ambiente
    {
        [Fact]
        public void DoppioDescriveIMorsettiDelleDueSchede()
        {
            TIPO_SAT_SATW2 sat = new TIPO_SAT_SATW2();
            // Terminal numbers are not sensor numbers: terminal 21 is Sensore 9, terminal 11 is
            // Sensore 17, and terminal 29 is Sensore 25.
            Assert.Equal("Sensore 3", sat.GetDescrizioneMorsetto(3));
            Assert.Equal("Sensore 9", sat.GetDescrizioneMorsetto(21));
            Assert.Equal("Sensore 17", sat.GetDescrizioneMorsetto(11));
            Assert.Equal("Sensore 25", sat.GetDescrizioneMorsetto(29));
        }

        [Fact]
        public void MorsettiPredefinitiSonoLeZoneDisponibili()
        {
            Assert.Equal(new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 21, 22, 23, 24, 25, 26, 27, 28 }, new TIPO_SAT_SAT03_04().GetMorsettiAbilitati());
            Assert.Equal("Sensore 5", new TIPO_SAT_SAT03_04().GetDescrizioneMorsetto(5));
        }

        [Fact]
        public void XhpVirtualeDipendeDallaCentrale()
        {
            // IDCentrale is shared static state, so it is saved here and put back even if an
            // assertion fails.
            int id = ZenlatroClass.IDCentrale;
            try
            {
                ZenlatroClass.IDCentrale = 117;
                // With centrale id 117 the virtual XHP offers 32 terminals. With 100 it offers
                // only terminals 1 to 8 and 21 to 28.
                Assert.Equal(32, new TIPO_SAT_XHP_VIRT().GetMorsettiAbilitati().Length);
                ZenlatroClass.IDCentrale = 100;
                Assert.Equal(new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 21, 22, 23, 24, 25, 26, 27, 28 }, new TIPO_SAT_XHP_VIRT().GetMorsettiAbilitati());
            }
            finally
            {
                ZenlatroClass.IDCentrale = id;
            }
        }

        [Fact]
        public void CentraleEscludeLeZoneSoloSeNonEstesa()
        {
            int id = ZenlatroClass.IDCentrale;
            try
            {
                ZenlatroClass.IDCentrale = 111;
                // With id 111 the centrale offers 36 terminals. With 100 it offers 28, and
                // terminals 7 and 20 are among those left out.
                Assert.Equal(36, new TIPO_SAT_CENTRALE().GetMorsettiAbilitati().Length);
                ZenlatroClass.IDCentrale = 100;
                int[] morsetti = new TIPO_SAT_CENTRALE().GetMorsettiAbilitati();
                Assert.Equal(28, morsetti.Length);
                Assert.DoesNotContain(7, morsetti);
                Assert.DoesNotContain(20, morsetti);
            }
            finally
            {
                ZenlatroClass.IDCentrale = id;
            }
        }
    }
}
