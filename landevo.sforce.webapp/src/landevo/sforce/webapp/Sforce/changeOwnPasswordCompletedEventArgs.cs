using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace landevo.sforce.webapp.Sforce
{
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class changeOwnPasswordCompletedEventArgs : AsyncCompletedEventArgs
    {

        private object[] results;

        internal changeOwnPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ChangeOwnPasswordResult Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ChangeOwnPasswordResult)(this.results[0]));
            }
        }
    }
}
