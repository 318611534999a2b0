/*
 * Checks label2's text on frmAbout built with each constructor argument, then shows the
 * false-built form and clicks button1, expecting that click alone to dispose the form.
 */
namespace Strukturix.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class frmAboutTests
    {
        [Fact]
        public void ShowsTheCreditTextAndOkClosesIt()
        {
            using (frmAbout designer = new frmAbout(true))
                Assert.StartsWith("Strukturix är utvecklat i ett samarbete", designer.Controls["label2"].Text);

            frmAbout form = new frmAbout(false);
            Assert.Equal("Strukturix är utvecklat av Eltaren i Örebro.", form.Controls["label2"].Text);
            form.Show();
            ((Button)form.Controls["button1"]).PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
