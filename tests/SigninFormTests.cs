/*
 * Checks the sign-in window against a local licence server started as a Python script. Empty and
 * malformed numbers are rejected on the label with no message box, and the server refuses an
 * unsubscribed number. An endpoint that never answers ends in an error message box.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace orange.tests;

public class SigninFormTests
{
    [Fact]
    public void SigninChecksTheNumberThenTheLicenceServerRefuses()
    {
        // Binding to port 0 lets the system pick a free port, which is released at once so the
        // server script can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        using var server = Process.Start("python3", $"\"{Gui.Repo}/stubs/licence_server.py\" {port}");
        try
        {
            // Publishes the local server's address under this variable before the form is created.
            Environment.SetEnvironmentVariable("ORANGE_SIGNIN_URL", $"http://127.0.0.1:{port}/");
            // Awaits inside Signin resume through this context on the test thread, so the DoEvents
            // pumping in PumpUntil lets the task finish.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using var form = new SigninForm();
            form.Show();
            var textBox = Gui.Field<TextBox>(form, "textBox1");
            var label = Gui.Field<Label>(form, "label4");
            using var boxes = new MessageBoxes();
            bool Signin(string mobile, int seconds = 20)
            {
                textBox.Text = mobile;
                // Signin is private, so it is invoked by reflection and its task is awaited by
                // pumping events rather than by blocking the thread.
                var task = (Task<bool>)typeof(SigninForm).GetMethod("Signin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
                Assert.True(Gui.PumpUntil(() => task.IsCompleted, seconds));
                return task.Result;
            }

            // An empty number and a ten-digit number each fail with a label text alone, so no
            // message box is collected.
            Assert.False(Signin(""));
            Assert.Equal("手机号为空", label.Text);
            Assert.False(Signin("0123456789"));
            Assert.Equal("手机号错误", label.Text);
            Assert.Empty(boxes.Texts);

            // The stand-in may still be starting: the first request can fail to connect.
            var deadline = DateTime.Now.AddSeconds(20);
            while (!boxes.Texts.Any(text => text.Contains("13800000000")) && DateTime.Now < deadline)
            {
                Assert.False(Signin("13800000000"));
            }
            Assert.Contains("手机号 13800000000 未订阅", boxes.Texts.Last());

            // Going through the button ends with the refusal shown in red on the label, and no
            // main window is opened.
            Gui.Field<Button>(form, "button2").PerformClick();
            Assert.True(Gui.PumpUntil(() => label.ForeColor == System.Drawing.Color.Red));
            Assert.Equal("该手机号未注册未订阅或订阅已过期", label.Text);
            Assert.Empty(Application.OpenForms.OfType<Form1>());

            // An endpoint that takes the connection and never answers: the client times out after
            // 100 seconds, and the sign-in fails with a message instead of a crash.
            server.Kill();
            server.WaitForExit();
            // This listener accepts connections on the same port but never answers, and
            // ReuseAddress lets it rebind right after the killed server.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            var shown = boxes.Texts.Count;
            // The 120-second wait outlasts the client timeout, and exactly one new message box
            // must appear.
            Assert.False(Signin("13800000000", 120));
            Assert.StartsWith("Exception Message", Assert.Single(boxes.Texts.Skip(shown)));
        }
        finally
        {
            // This stops whichever listener was started last, and the server is killed only if it
            // is still running.
            listener.Stop();
            if (!server.HasExited)
            {
                server.Kill();
            }
        }
    }
}
