/*
 * Lets a user choose which fields appear in a search list layout for each Salesforce object, and
 * in what order, and saves those layouts with the subscription. Page_Load takes a Salesforce
 * service from the session, or else logs in with the credentials stored in the subscription's
 * settings. On the first request it fills the object list and then the two field lists. The add,
 * remove, up and down handlers only move items between and within the two list boxes. Nothing is
 * stored until btnUpdate_Click writes the default field followed by the selected fields into the
 * layout for the current object.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Text;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.sforce.v24;
using landevo.sforce.webapp.code.business;
using landevo.utils;
using JS;
using superWebSite;
using landevo.db;
using landevo.IO;

public partial class settings_SearchLayoutSettings : System.Web.UI.Page
{
    /// <summary>
    /// Set again on every request by Page_Load and used by every Salesforce lookup below; it stays
    /// null when neither the session nor the stored credentials give a service.
    /// </summary>
    private SFService Service = null;


    protected void Page_Load(object sender, EventArgs e)
    {
        
        lbError.Text = "";
        Service = SFService.GetService(Session);
        // Read from the request on postbacks too, so the ID has to stay in the page URL.
        hdnID.Value = Request.Params["ID"];
        if (Service == null)
        {
            // Falls back to a login as the Salesforce user stored in the subscription settings
            // when the session has no service.
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(hdnID.Value, typeof(FTPAttachmentsSettings));
            if (settings != null)
                Service = SFService.GetService(settings.EmailSettings.SalesforceUserProfile.Login, settings.EmailSettings.SalesforceUserProfile.Password);            
        }
        
        if (!IsPostBack && !IsCallback)
        {
            if (Service != null)
            {
                Session["SFUrl"] = Service.Service.Url;
                Session["SFSessionID"] = Service.Service.SessionHeaderValue.sessionId;
                Session["OrgID"] = Service.OrgID;
                
                // The order matters: UpdateFields reads cmbObjects.SelectedValue, so the object
                // list must be filled first.
                GetSearchableObjects();
                UpdateFields();
            }
            else
                lbError.Text = "Service not available";
        }
    }

    protected void GetSearchableObjects()
    {
        AttachFTPLink link = new AttachFTPLink();
        ListItem[] items = link.GetSearchableObjects(Service, Package.GetAPIName(ObjectName.FTPAttachment, Service.Package.Name));
        if (cmbObjects.Items.Count > 0)
            cmbObjects.Items.Clear();
        for (int i = 0; i < items.Length; i++)
        {
            // Null entries from the lookup are skipped, so the combo holds only real objects.
            if (items[i] != null)
                cmbObjects.Items.Add(items[i]);
        }
    }

    protected void UpdateFields()
    {
        SFBusiness.ObjectModel model = SFBusiness.GetObjectModel(Service, cmbObjects.SelectedValue);
        ListItem[] items = AttachFTPLink.GetAllFields(Service, cmbObjects.SelectedValue);

        SearchListLayouts layouts = new SearchListLayouts();
        ListLayout layout = layouts.GetListLayout(hdnID.Value,cmbObjects.SelectedValue);

        lstSelectedFields.Items.Clear();
        lstAvailableFields.Items.Clear();

        // The default field is the object's identifying field: CaseNumber for Case, ContractNumber
        // for Contract, SolutionNumber for Solution and Name for any other object. It is shown in
        // a label, kept out of both lists and always saved first.
        string strDefaultField = "Name";
        
        switch(cmbObjects.SelectedValue)
        {
            case "Case":
                strDefaultField = "CaseNumber";
                break;
            case "Contract":
                strDefaultField = "ContractNumber";
                break;
            case "Solution":
                strDefaultField = "SolutionNumber";
                break;
            default:
                strDefaultField = "Name";
                break;
        }
        lbDefaultField.Text = strDefaultField;

        // Saved fields fill the selected list in their stored order, except the default field,
        // which btnUpdate_Click stores at position 0.
        if (layout != null && layout.Fields != null && layout.Fields.Length > 0)
        {
            for (int i = 0; i < layout.Fields.Length; i++)
                if (layout.Fields[i].Trim() != strDefaultField)
                    lstSelectedFields.Items.Add(layout.Fields[i].Trim());
        }

        // A field goes to the available list only if it is in the object model, is neither the
        // default field nor Id, and is not already in the saved layout (compared without regard to
        // case). Its text becomes the model label, while its value stays the API name.
        int index = 0;
        while (items != null && index < items.Length)
        {
            bool exist = false;
            string value = items[index].Value.Trim();
            if (value == strDefaultField || value.ToLower() == "id") // Excluding the default field and the ID field
            {
                index++;
                continue;
            }
            
            if (model != null && model.Contains(value))
            {
                items[index].Text = model[value].label;
                if (layout != null && layout.Fields != null)
                {
                    foreach (string s in layout.Fields)
                    {
                        if (string.Compare(value, s, true) == 0)
	                    {
		                    exist = true;
		                    break;
	                    }
                    }
                }
                if(!exist)
                    lstAvailableFields.Items.Add(items[index]);
            }
            
            index++;
        }
    }

    protected void btnAdd_Click(object sender, ImageClickEventArgs e)
    {
        // Selected indices come in ascending order, and each removal shifts later items up by one,
        // so count subtracts the removals made so far. Example: with indices 2 and 5, the second
        // item to move sits at 5 - 1 = 4.
        int[] indices = lstAvailableFields.GetSelectedIndices();
        
        lstSelectedFields.ClearSelection();
        int count = 0;
        for (int i = 0; i < indices.Length; i++)
        {
            bool exist = false;
            // An item whose text matches a selected entry at position i or later is left in place,
            // and count is not advanced because nothing was removed.
            for (int j = i; j < lstSelectedFields.Items.Count; j++)
            {
                if (lstAvailableFields.Items[indices[i] - count].Text == lstSelectedFields.Items[j].Text)
                {
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                lstSelectedFields.Items.Add(lstAvailableFields.Items[indices[i] - count]);
                lstAvailableFields.Items.Remove(lstAvailableFields.Items[indices[i] - count]);
                count++;
            }
        }

    }

    protected void btnRemove_Click(object sender, ImageClickEventArgs e)
    {
        int[] indices = lstSelectedFields.GetSelectedIndices();

        int count = 0;
        for (int i = 0; i < indices.Length; i++)
        {
            // Moved items go to the end of the available list, not back to where they were.
            lstAvailableFields.Items.Add(lstSelectedFields.Items[indices[i] - count]);
            lstSelectedFields.Items.Remove(lstSelectedFields.Items[indices[i] - count]);
            count++;
        }
    }

    protected void btnUp_Click(object sender, ImageClickEventArgs e)
    {
        // Each selected item swaps text and value with the item above it. count is the number of
        // selected items already handled, so items packed at the top stay put: with indices 0 and
        // 1, the tests are 0 > 0 and 1 > 1, and neither item moves.
        int[] indices = lstSelectedFields.GetSelectedIndices();
        if (indices.Length != 0)
        {
            int count = 0;
            
            for (int i = 0; i < indices.Length; i++)
            {
                if (indices[i] > count)
	            {
		            ListItem itemOld = new ListItem() ;
		            ListItem itemNew = new ListItem() ;
		            itemOld.Text = lstSelectedFields.Items[indices[i]].Text ;
		            itemOld.Value = lstSelectedFields.Items[indices[i]].Value ;
		            itemNew.Text = lstSelectedFields.Items[indices[i]-1].Text ;
		            itemNew.Value = lstSelectedFields.Items[indices[i]-1].Value ;
                    lstSelectedFields.Items[indices[i]].Text = itemNew.Text ;
                    lstSelectedFields.Items[indices[i]].Value = itemNew.Value ;
                    lstSelectedFields.Items[indices[i]-1].Text = itemOld.Text ;
                    lstSelectedFields.Items[indices[i]-1].Value = itemOld.Value ;
	            }
                
                count++;
            }
            // Selection is set to the slot above each original index, except index 0, which ends
            // up unselected.
            lstSelectedFields.ClearSelection();
            for (int i = 0; i < indices.Length; i++)
            {
                if (indices[i] != 0)
                    lstSelectedFields.Items[indices[i] - 1].Selected = true;
            }
        }
    }

    protected void btnDown_Click(object sender, ImageClickEventArgs e)
    {
        int[] indices = lstSelectedFields.GetSelectedIndices();
        if (indices.Length != 0)
        {
            // Works from the last selected index backwards. count starts at 1, so items packed at
            // the bottom do not move: with 4 items and indices 2 and 3, the tests are 3 < 3 and
            // then 2 < 2, and nothing is swapped.
            int count = 1;
            for (int i = indices.Length-1; i >= 0 ; i--)
            {
                if (indices[i] < lstSelectedFields.Items.Count-count)
                {
                    ListItem itemOld = new ListItem();
                    ListItem itemNew = new ListItem();
                    itemOld.Text = lstSelectedFields.Items[indices[i]].Text;
                    itemOld.Value = lstSelectedFields.Items[indices[i]].Value;
                    itemNew.Text = lstSelectedFields.Items[indices[i] + 1].Text;
                    itemNew.Value = lstSelectedFields.Items[indices[i] + 1].Value;
                    lstSelectedFields.Items[indices[i]].Text = itemNew.Text;
                    lstSelectedFields.Items[indices[i]].Value = itemNew.Value;
                    lstSelectedFields.Items[indices[i] + 1].Text = itemOld.Text;
                    lstSelectedFields.Items[indices[i] + 1].Value = itemOld.Value;
                }
                
                count++;
            }
            lstSelectedFields.ClearSelection();
            count = 1;
            // Each moved item is reselected one slot lower; an item at its bottom limit keeps its
            // own slot selected.
            for (int i = indices.Length - 1; i >= 0; i--)
            {
                if(indices[i] != lstSelectedFields.Items.Count - count)
                    lstSelectedFields.Items[indices[i]+1].Selected = true;
                else
                    lstSelectedFields.Items[indices[i]].Selected = true;
                count++;
            }
        }
    }

    protected void btnChange_Click(object sender, EventArgs e)
    {
        SearchListLayouts layouts = new SearchListLayouts();
        ListLayout layout = layouts.GetListLayout(hdnID.Value, cmbObjects.SelectedValue);
        
        // Rebuilds both lists from the chosen object's saved layout and fields, which drops any
        // moves that were not saved.
        UpdateFields();
    }

    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        ArrayList arrFields = new ArrayList();
        // The default field always goes first, ahead of the user's order, and UpdateFields strips
        // it out again when loading.
        arrFields.Add(lbDefaultField.Text);

        for (int i = 0; i < lstSelectedFields.Items.Count; i++)
            arrFields.Add(lstSelectedFields.Items[i].Value);

        // The existing layouts are loaded so that only the current object's layout is replaced and
        // the layouts for other objects are kept.
        SearchListLayouts layouts = SearchListLayouts.GetSettings(hdnID.Value);
        if (layouts == null)
            layouts = new SearchListLayouts();

        ListLayout[] arrLayouts = layouts.SearchLayouts;
        

        ListLayout layout = new ListLayout();
        layout.ObjectName = cmbObjects.SelectedValue;
        layout.Fields = (string[])arrFields.ToArray(typeof(string));

        bool isFound = false;
        for (int i = 0; i < arrLayouts.Length; i++)
        {
            ListLayout temp = arrLayouts[i];
            if (temp != null && temp.ObjectName == layout.ObjectName)
            {
                arrLayouts[i] = layout;
                isFound = true;
                break;
            }
        }
        // An object with no stored layout has its layout appended by growing the array by one.
        if (!isFound)
        {
            ListLayout[] arrTemp = arrLayouts;
            arrLayouts = new ListLayout[arrTemp.Length + 1];
            Array.Copy(arrTemp, arrLayouts, arrTemp.Length);
            arrLayouts[arrTemp.Length] = layout;
        }

        layouts.SearchLayouts = arrLayouts;
        eError err=layouts.SaveSettings(hdnID.Value, Global.User(Context));

        // Rebinds the grid so it lists the layouts just saved.
        grdSearchLayout.DataBind();
    }

    /// <summary>
    /// Gives the object's display label, or the API name itself when no model is found.
    /// </summary>
    public string GetObjectLabel(string strObject)
    {
       SFBusiness.ObjectModel model= SFBusiness.GetObjectModel(Service, strObject);
       if (model != null)
           return model.Model.label;
        else
           return strObject;
    }
    /// <summary>
    /// Joins field labels with commas and uses the API name for any field missing from the model.
    /// Example: fields Name and X, where only Name is in the model, give Name's label followed by
    /// ",X". A null object or empty field list gives an empty string.
    /// </summary>
    public string GetLabels(string strObject, string[] arrFields)
    {
        StringBuilder sb = new StringBuilder();
        if (strObject != null && arrFields != null && arrFields.Length > 0)
        {
            SFBusiness.ObjectModel model = SFBusiness.GetObjectModel(Service, strObject);
            foreach (string s in arrFields)
            {
                if (model != null && model.Contains(s))
                    sb.Append(model[s].label + ",");
                else
                    sb.Append(s + ",");
            }
        }
        return sb.ToString().TrimEnd(',');
    }
}
