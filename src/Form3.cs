/*
 * Empty form type with no members of its own.
 */
namespace wyglad;

public class Form3 : System.Windows.Forms.Form
{
}
