/*
 * Empty form type declared with no members of its own.
 */
namespace wyglad;

public class Form5 : System.Windows.Forms.Form
{
}
