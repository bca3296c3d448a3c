/*
 * Lists the fields of a Salesforce object as merge tokens in a dropdown and registers a client
 * script, so the Add button inserts the chosen token at the cursor of a target text box without a
 * postback. Page_Load resolves the Salesforce service, from an explicit session ID or from the
 * session. Setting Object before the service exists only raises a flag, and Page_Load reloads the
 * list afterwards. Hidden fields keep the object name and the target IDs across postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls.Expressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using Sforce = landevo.sforce.webapp.Sforce;

public class MergeFieldHelper : System.Web.UI.UserControl
{
    protected Panel panelHelper;
    protected HiddenField hdnField;
    protected HiddenField hdnObject;
    protected HiddenField hdnTargetControlClientID;
    protected HiddenField hdnTargetControlID;
    protected DropDownList cmbField;
    protected Button buttonAdd;

    // =========================================================================
    //  Attributes
    // =========================================================================
    protected String m_strSFSessionID = null;
    protected String m_strOrgID = null;
    /// <summary>
    /// When set before Page_Load, it is combined with the session's SFUrl and OrgID to build the
    /// service; otherwise the session's own service is used.
    /// </summary>
    [System.ComponentModel.Bindable(true)]public String SFSessionID { get { return m_strSFSessionID; } set { m_strSFSessionID = value; } }
    [System.ComponentModel.Bindable(true)]
    public String TargetControlClientID 
    { 
        // The client ID is filled on first read: TargetControlID is looked up among the parent's
        // controls and the resulting ClientID is kept in the hidden field. If the control is not
        // found, the stored value is returned unchanged.
        get
        {
            // vytvori ntarget control client ID pokud neexistuje a je zadane ID
           if( hdnTargetControlClientID.Value == null || !(hdnTargetControlClientID.Value.Length >0) )
           {
               if( hdnTargetControlID.Value != null && hdnTargetControlID.Value.Length > 0 )
               {
                   Control control = this.Parent.FindControl(hdnTargetControlID.Value);
                   if( control != null )
                    hdnTargetControlClientID.Value = control.ClientID;
               }
           }
           return hdnTargetControlClientID.Value;
        } 
        set { hdnTargetControlClientID.Value = value; } 
    }
    
    /// <summary>
    /// Set when Object changes before m_service exists; Page_Load then fills the field list once
    /// the service is known.
    /// </summary>
    private bool                    m_bRefreshFields = false;
    private SFService               m_service = null;
    [System.ComponentModel.Bindable(true)]public String TargetControlID { get { return hdnTargetControlID.Value; } set { hdnTargetControlID.Value = value; } }
    [System.ComponentModel.Bindable(true)]public String OrgID { get{return m_strOrgID; } set { m_strOrgID = value; } }
    [System.ComponentModel.Bindable(true)]
    public String Object 
    { 
        get { return hdnObject.Value; } 
        set 
        { 
            // Only a changed value reloads fields. The new value is passed in directly, so it does
            // not matter that the hidden field is updated afterwards.
            if( hdnObject.Value != value )
            {
                if( m_service != null )
                    cmbObject_SelectedIndexChanged(value);
                else
                    m_bRefreshFields = true;
            }
            hdnObject.Value = value;
        } 
    }
    
    // =========================================================================
    //  Members    
    // =========================================================================
    protected void cmbObject_SelectedIndexChanged(String strObject)
    {
        // Without a service the current list is left as it is.
        if( m_service != null )
        {
            String strOrgId = m_service.OrgID;
        
            SFBusiness.ObjectModel model = SFBusiness.GetObjectModel(m_service, strObject, false);    
            Sforce.DescribeSObjectResult o = model.Model;
            // Items from the previously selected object are removed first, so the list shows one
            // object's fields.
            cmbField.Items.Clear();
            foreach( Sforce.Field field in o.fields )
            {
                // The item text is the field name and the value is the merge token; the doubled
                // braces are literal, so object Account and field Name give "{!Account.Name}".
                ListItem item = new ListItem(field.name, String.Format("{{!{0}.{1}}}", strObject, field.name));
                cmbField.Items.Add(item);
            }
        }
    }

    // =========================================================================
    //  C/C Interfness    
    // =========================================================================
    private String m_strScript = @"

function OnCopy(strName)
{
	var element = document.getElementById(strName);
	if( element )
		window.clipboardData.setData('Text', element.value);
}

function OnAddMergeField(strControlName, strField)
{
	if( strControlName )
	{
		var edFolder = document.getElementById(strControlName);
		if( edFolder )
		{
			edFolder.focus();
			if( document.selection )
			{
				var range = document.selection.createRange(); 
				range.text = strField;
			}
			else
			{
				var strValue = edFolder.value;
				edFolder.value = strValue.substring( 0, edFolder.selectionStart) + strField + strValue.substring( edFolder.selectionEnd, strValue.length);
			}
		}
	}
	
	if( window.event )
	{
		window.event.returnValue = false;
		window.event.cancelBubble = true;
	}
	return false;
}

function OnChangeMergeField(cmb)
{
	if( cmb )
	{
		var divDisplay = document.getElementById('divField_' + cmb.id);
		if( divDisplay )
			divDisplay.innerHTML = cmb.value;
	}
}

";
    // =========================================================================
    //  Events    
    // =========================================================================
    protected void Page_Load(object sender, EventArgs e)
    {
        if( m_strSFSessionID != null )
            m_service = SFService.GetServiceFromSession((String)Session["SFUrl"], m_strSFSessionID, m_strOrgID);
        
        if( m_service == null )
            m_service = SFService.GetService(Session);
        
        if( m_bRefreshFields )
            cmbObject_SelectedIndexChanged(Object);
        
        // The dropdown value is read in the browser when the button is clicked. The script returns
        // false, which cancels the postback.
        buttonAdd.OnClientClick = "return OnAddMergeField( '" + TargetControlClientID + "', document.getElementById('" + cmbField.ClientID + "').value);";
        
        // Registered under the key "Common" for this control type, with script tags added, so
        // several instances on a page emit it once.
        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Common", m_strScript, true);

        if( !IsPostBack )
        {
            // Decided only on first load; on postbacks the panel keeps its state from view state.
            panelHelper.Enabled = (m_service != null);
        }
    }
}
