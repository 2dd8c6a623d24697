/*
 * Checks an account against the fax web service on a worker thread and reports back on the UI
 * thread. BeginSearch starts the thread, which fills objUser and strIP and then raises
 * SearchComplete through BeginInvoke; StopSearch aborts a check that is still running. BeginInvoke
 * needs a window handle, so the control's handle must exist before the thread ends; otherwise the
 * call throws, the exception is swallowed and SearchComplete never fires.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using albeVel.FaxService;

namespace albeVel.User
{
	/// <summary>
	/// 在线程中向服务验证账户和密码，完成后通过BeginInvoke引发SearchComplete；
	/// 调用失败时objUser保持为null。
	/// </summary>
	public class CheckUser : Control
	{
		public event EventHandler SearchComplete;

		private Thread searchThread;
		private EventHandler onSearchComplete;
		protected string strUser;
		protected string strPassword;
		protected int method;
		public object objUser = null;
		public string strIP = "";

		public CheckUser(string strUser, string strPassword, int method)
		{
			this.strUser = strUser;
			this.strPassword = strPassword;
			this.method = method;
			onSearchComplete = new EventHandler(OnSearchComplete);
		}

		private void ThreadProcedure()
		{
			try
			{
				FaxService.FaxService WSFax = new FaxService.FaxService();
				WSFax.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
				objUser = WSFax.cUser(WSSetting.strWSAgent, strUser, strPassword, method);
				// If cUser succeeds but cIP throws, objUser is already set while strIP stays
				// empty.
				strIP = WSFax.cIP(WSSetting.strWSAgent, strUser, method).Info;
			}
			catch
			{
			}
			finally
			{
				try
				{
					BeginInvoke(onSearchComplete, new object[] { this, EventArgs.Empty });
				}
				catch
				{
				}
			}
		}

		public void BeginSearch()
		{
			searchThread = new Thread(new ThreadStart(ThreadProcedure));
			searchThread.Start();
		}

		public void StopSearch()
		{
			if (searchThread == null) return;
			if (searchThread.IsAlive)
			{
				searchThread.Abort();
				searchThread.Join();
			}
			searchThread = null;
		}

		private void OnSearchComplete(object sender, EventArgs e)
		{
			if (SearchComplete != null)
			{
				SearchComplete(sender, e);
			}
		}
	}
}
