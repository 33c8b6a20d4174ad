// Stand-in for the host's Windows sign-in (IIS's Windows authentication), which xsp4 lacks: where the
// setting SAM_LOGON_USER names a Windows account (DOMAIN\name, read when the site starts, as the
// account of the machine's signed-in user would be), each request carries that account in
// Request.ServerVariables["LOGON_USER"], as IIS gives it; where it is unset, requests stay anonymous.
// It checks no password and makes no account: the program's own sam3_PWDVerification decides who
// may sign in. Joined through web.config's httpModules.
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Web;

namespace Sam3_Controls
{
    public class WindowsSignInModule : IHttpModule
    {
        static readonly string Account = Environment.GetEnvironmentVariable("SAM_LOGON_USER");
        static readonly PropertyInfo ReadOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic);

        public void Init(HttpApplication application)
        {
            if (String.IsNullOrEmpty(Account)) return;
            application.PostAuthenticateRequest += delegate
            {
                // Mono's server variables are a read-only collection, filled from the worker request on
                // first use: fill it (Count does), so that the account set here is what it holds.
                NameValueCollection variables = application.Context.Request.ServerVariables;
                int filled = variables.Count;
                ReadOnly.SetValue(variables, false, null);
                variables.Set("LOGON_USER", Account);
                ReadOnly.SetValue(variables, true, null);
            };
        }

        public void Dispose() { }
    }
}
