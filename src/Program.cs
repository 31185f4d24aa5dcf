/*
 * Runs the message loop on the sign-in window until the program exits.
 */
namespace orange;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.Run(new SigninForm());
    }
}
