/*
 * Form type with no members of its own beyond those of Form.
 */
using System.Windows.Forms;

namespace GalviVik
{
    public class frm_Inform : Form
    {
    }
}
