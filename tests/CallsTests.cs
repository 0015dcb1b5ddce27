/*
 * Checks that page text and transport parameters written through the COM wrapper of a stub server
 * read back equal, including non-ASCII text and a boxed int next to a string.
 */
namespace MTD_CORELib.Tests {
    using MTD_CORELib.Stubs;
    using Xunit;
    
    
    public class CallsTests {
        
        [Fact]
        public void PagesAndTransportParamsCrossComAsSet() {
            IMTD mtd = ((IMTD)(ComRuntime.Wrap(new MTDServer())));
            mtd.UpdatePage(1, "Grüße, 日本語");
            mtd.set_TransportParam("mail", "to", "a@b.c");
            mtd.set_TransportParam("mail", "port", 25);
            Assert.Equal("Grüße, 日本語", mtd.GetPage(1));
            Assert.Equal("a@b.c", mtd.get_TransportParam("mail", "to"));
            Assert.Equal(25, mtd.get_TransportParam("mail", "port"));
        }
    }
}
