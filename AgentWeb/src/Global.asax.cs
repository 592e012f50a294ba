/*
 * ASP.NET application class whose only behaviour is giving each new session a timeout of 1000; all
 * the other application and session event handlers are empty.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace AgentWeb
{
	/// <summary>
	/// Global 的摘要描述。
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the designer component container through InitializeComponent.
		/// </summary>
		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{

		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{
            // HttpSessionState.Timeout is measured in minutes, so an idle session lasts 1000
            // minutes, a little under 17 hours.
            this.Session.Timeout = 1000;
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
		#region Web Form Designer generated code
		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
