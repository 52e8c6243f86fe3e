using System.Windows.Forms;

namespace DorneLinConfig
{
    /// <summary>
    /// The firmware upload's progress bar (Maximum 1000, in tenths of a percent).
    /// </summary>
    public class CustomProgressBar : ProgressBar
    {
    }
}
