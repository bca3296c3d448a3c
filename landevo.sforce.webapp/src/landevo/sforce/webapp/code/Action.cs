/*
 * Describes a selectable action as a value and display text pair, and supplies the action list for
 * a page: only the subscriptions page returns entries, and admin customers get the shared actions
 * followed by the admin-only ones.
 */
using System;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Summary description for Action.
	/// </summary>
	public class Action
	{
        public Action()
        {
        }
        /// <summary>
        /// Argument order is value first, then display text.
        /// </summary>
        public Action(string strValue, string strText)
        {
            m_strText = strText;
            m_strValue = strValue;
        }
        /// <summary>
        /// Any page other than "Subscriptions", or a customer ID that finds no customer, yields a
        /// new empty array. Admins get a freshly built combined array; other customers get the
        /// shared static array itself, so changing it would affect every caller.
        /// </summary>
        public Action[] GetActions(string strPage, string strID)
        {
            switch (strPage)
            {
                case "Subscriptions":
                    Customer c = Business.GetCustomerByID(strID);
                    if (c != null)
                    {
                        if (c.IsAdmin)
                        {
                            Action[] actions = new Action[s_arrActions.Length + s_arrAdminActions.Length];
                            s_arrActions.CopyTo(actions, 0);
                            s_arrAdminActions.CopyTo(actions, s_arrActions.Length);
                            return actions;
                        }
                        else
                            return s_arrActions;
                    }
                    break;
            }
            return new Action[0];
        }

        //
        // Properties
        //
        private static Action[] s_arrActions = new Action[0];
        /// <summary>
        /// Appended after the shared actions for admins, in this order.
        /// </summary>
        private static  Action[] s_arrAdminActions = new Action[3] {
                    new  Action("AdminPurchase", "Place Order"),
                    new  Action("GenerateLicense", "Generate License"),
                    new  Action("Delete", "Cancel")
                };
        private string m_strValue = null;
        public string Value {
            get {return m_strValue; }
            set { m_strValue = value; }
        }
        private string m_strText = null;
        public string Text {
            get {return m_strText; }
            set { m_strText = value; }
        }
	}
}
