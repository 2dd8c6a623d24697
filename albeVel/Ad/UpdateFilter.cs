/*
 * Fetches filter text from the fax web service asynchronously and stores it in the file at
 * galveLixSetting.strFilterPath. getFilter sets the credentials, subscribes the completion handler
 * and starts the call, and the handler writes the reply only when there is no error and resultCode
 * is 1.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using albeVel.FaxService;
using System.Windows.Forms;

namespace albeVel.Ad
{
    public class UpdateFilter
    {
        private string strPath = galveLixSetting.strFilterPath;
        FaxService.FaxService web = null;

        public UpdateFilter()
        {
        }

        public void getFilter()
        {
            web = new albeVel.FaxService.FaxService();
            web.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
            web.cInformationCompleted += new cInformationCompletedEventHandler(web_cInformationCompleted);
            try
            {
                // Failures while starting the call are swallowed, so nothing is written and the
                // caller is not told.
                web.cInformationAsync(WSSetting.strWSAgent, WSSetting.strUser, WSSetting.intCode, 400);
            }
            catch{}
        }

        private void web_cInformationCompleted(object sender, cInformationCompletedEventArgs e)
        {
            if (e.Error != null) return;
            if (e.Result != null)
            {
                if (e.Result.resultCode == 1)
                {
                    FileStream f = null;
                    StreamWriter sw = null;
                    try
                    {
                        // The trimmed Info is written with the system default encoding; write
                        // failures are ignored, and both streams are closed in finally.
                        f = File.Open(strPath, FileMode.OpenOrCreate);
                        sw = new StreamWriter(f, Encoding.Default);
                        sw.WriteLine(e.Result.Info.Trim() );
                    }
                    catch { return; }
                    finally
                    {
                        if (sw != null) sw.Close();
                        if (f != null) f.Close();
                    }
                }
            }
        }
    }
}
