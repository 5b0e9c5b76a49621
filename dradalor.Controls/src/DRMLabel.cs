using System.Windows.Forms;

namespace dradalor.Controls
{
    /// <summary>
    /// The forms' label.
    /// </summary>
    public class DRMLabel : Label
    {
    }
}
