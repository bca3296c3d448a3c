/*
 * Page template that places a text box and a button, each with a fixed ID, into whatever container
 * instantiates it.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Summary description for DateField.
	/// </summary>

	public class DateField : ITemplate
	{
		/// <summary>
		/// Each call adds the same two control instances held by this template.
		/// </summary>
		public void InstantiateIn(Control container)
		{	
			m_edBox.ID    = "edBox";
			m_btnButton.ID = "btnButton";
			container.Controls.Add(m_edBox);
			container.Controls.Add(m_btnButton);
		}
		private TextBox m_edBox  = new TextBox();
		private Button  m_btnButton = new Button();
	}
}
