// Stand-in for the panel's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel), a device API
// that this machine lacks. It only keeps the Enabled flag that Form1 sets; no keyboard is shown.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled { get; set; }
	}
}
