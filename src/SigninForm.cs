/*
 * Checks a mobile number against an online subscription service and opens the main form when the
 * check passes. The login button handler awaits Signin. Signin first checks the number locally,
 * then hashes the machine ID with SHA-256 and posts both to the validation endpoint through
 * FetchPOST. FetchPOST shows any HTTP error itself and returns null, so Signin treats null as a
 * failed login. Every false result ends with label4 showing a red not-subscribed message.
 */
using orange.Properties;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

namespace orange
{
    public partial class SigninForm : Form
    {
        public SigninForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Endpoint that every sign-in request is posted to; Signin passes it to FetchPOST as the
        /// url argument.
        /// </summary>
        private static readonly string url = Environment.GetEnvironmentVariable("ORANGE_SIGNIN_URL") ?? @"https://vendor.example/api/v2/validate";

        /// <summary>
        /// HTTP POST 方式请求数据输入类的JSON对象，返回类的JSON对象
        /// </summary>
        /// <param name="url">URL.</param>
        /// <param name="body">Json的Url对格式</param>
        /// <returns></returns>
        static async Task<JObject> FetchPOST(string url, JObject body)
        {
            // A new client is made for each call and disposed when the method returns. Only
            // HttpRequestException, which EnsureSuccessStatusCode throws for a non-2xx status, and
            // TaskCanceledException, which the client throws when its timeout passes, are caught.
            // Other exceptions, such as a parse failure in JObject.Parse, pass up to the caller.
            using var client = new HttpClient();
            try
            {
                HttpContent content = new StringContent(body.ToString());
                // Marks the body as JSON; StringContent on its own would send it as text/plain.
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json");
                HttpResponseMessage response = await client.PostAsync(url, content);
                response.EnsureSuccessStatusCode();
                var responseBody = await response.Content.ReadAsStringAsync();
                return JObject.Parse(responseBody);
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
            {
                MessageBox.Show("Exception Message: " + e.Message);
                // Null tells Signin that the request failed, after the user has already seen the
                // error message.
                return null;
            }
        }
        /// <summary>
        /// 调用接口进行用户订阅校验
        /// </summary>
        /// <returns>true：成功； false：失败</returns>
        private async Task<bool> Signin()
        {
            bool result = false;
            string mobile = textBox1.Text;
            // Two local checks run before any network call: empty input, then a length of exactly
            // 11 characters. A 10-character entry stops here. Only the length is tested, not
            // whether the characters are digits.
            if (mobile == "")
            {
                label4.Text = "手机号为空";
                return false;
            }
            if (mobile.Length != 11)
            {
                label4.Text = "手机号错误";
                return false;
            }
            // An empty machine ID counts as an unidentified machine: no request is sent and the
            // result stays false.
            string machineID = orange.Signin.CheckMachineId();
            if (machineID != "")
            {
                // Only the SHA-256 hash of the machine ID is sent, together with the raw mobile
                // number and a fixed product code.
                string hashedMachineID = orange.Signin.GetSHA256(machineID);
                var Post_Body = new JObject { ["code"] = "orange", ["mobile"] = mobile, ["machine_id"] = hashedMachineID };
                var response_body = await FetchPOST(url, Post_Body);
                if (response_body == null)
                {
                    return false;
                }
                // A response code of 0 means a valid subscription. Any other code is read as
                // carrying data.err, a message that is shown to the user.
                if (response_body.GetValue("code").Value<int>() == 0)
                {
                    result = true;
                }
                else
                {
                    var msg = response_body.GetValue("data").Value<JObject>().GetValue("err").Value<string>();
                    result = false;
                    MessageBox.Show(msg);
                }
            }
            else
            {
                MessageBox.Show("机器码无法识别");
            }
            return result;
        }


        private async void button2_Click(object sender, EventArgs e)
        {
            // On success the main form opens and this form is only hidden, not closed.
            if (await Signin())
            {
                var form = new Form1();
                form.Show();
                this.Hide();
            }
            else
            {
                label4.Text = "该手机号未注册未订阅或订阅已过期";
                label4.ForeColor = Color.Red;

            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the product page in Edge; if the process fails to start, the full
                // exception text is shown.
                Process.Start("MicrosoftEdge.exe", "https://vendor.example/product/");
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法打开链接" + ex);
            }
        }
    }
}
