// Stand-in for OpenNETCF.Windows.Forms.Button2 from OpenNETCF's library for the .NET Compact
// Framework, which no registry serves here: a plain Button with the BorderStyle that cal_ust sets.
namespace OpenNETCF.Windows.Forms;

public class Button2 : System.Windows.Forms.Button
{
	public System.Windows.Forms.BorderStyle BorderStyle { get; set; }
}
