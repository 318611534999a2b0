/*
 * Shows an about dialog. The constructor flag selects which credit text label2 shows, and the OK
 * button closes the dialog.
 */
namespace Strukturix
{
  using System;
  using System.Windows.Forms;

  public partial class frmAbout : Form
  {
    public frmAbout(bool obo)
    {
      InitializeComponent();
      if(!obo)
        label2.Text = "Strukturix är utvecklat av Eltaren i Örebro.";
      
    }

    private void button1_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmAbout_Load(object sender, EventArgs e)
    {
    }

  }
}
