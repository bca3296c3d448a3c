/*
 * Turns five rows of field, operator and value into a single filter condition string. Each
 * complete row becomes a clause through GetCriteria, which uses the object model to quote
 * string-like values or reformat dates. Clauses are then either chained with AND or substituted
 * into an advanced expression where the digits 1 to 5 stand for the rows. The result is kept in
 * the hdCriteria hidden field and restored by Page_Load on every request. RefreshControl must be
 * called with an object type to fill the field lists, and GetCriteria looks up fields by that same
 * ObjectType.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

public partial class controls_SearchCriteria : System.Web.UI.UserControl
{
  protected void Page_Load(object sender, EventArgs e)
  {
    // The session lookup uses the SFSessionID and OrgID properties, so the host must set them
    // before this control loads for the lookup to succeed.
    m_service = SFService.GetServiceFromSession(
      (string)Session["SFUrl"],
      SFSessionID, OrgID);

    if (m_service == null) // if not in session, just create from the current one
      m_service = SFService.GetService(this.Context);

    m_strCriteria = hdCriteria.Value;
    // The client script toggles the element whose id is "div" plus this control's ClientID; its
    // return value decides whether the click posts back.
    buttonShow.OnClientClick = "return OnToggle('div" + this.ClientID + "', false);";
  }
  protected void btnGenerateCriteria_Click(object sender, EventArgs e)
  {
    if (Session["SFSessionID"] != null)
      hdSFSessionId.Value = (string)Session["SFSessionID"];

    hdCriteria.Value = "";
    // Rows that are incomplete, or whose GetCriteria result is empty, keep "" and are skipped by
    // both joining paths below.
    string[] cs = new string[] { "", "", "", "", "" };
    if (cmbFields1.SelectedValue != "--None--" && 
      cmbOperator1.SelectedValue != "--None--" && 
      edValue1.Text != "")
      cs[0] = GetCriteria(cmbFields1.SelectedValue,cmbOperator1.SelectedValue, edValue1.Text);

    if (cmbFields2.SelectedValue != "--None--" 
      && cmbOperator2.SelectedValue != "--None--" 
      && edValue2.Text != "")
      cs[1] = GetCriteria(cmbFields2.SelectedValue, cmbOperator2.SelectedValue, edValue2.Text);

    if (cmbFields3.SelectedValue != "--None--" &&
      cmbOperator3.SelectedValue != "--None--" &&
      edValue3.Text != "")
      cs[2] = GetCriteria(cmbFields3.SelectedValue, cmbOperator3.SelectedValue, edValue3.Text);

    if (cmbFields4.SelectedValue != "--None--" &&
      cmbOperator4.SelectedValue != "--None--"  &&
      edValue4.Text != "")
      cs[3] = GetCriteria(cmbFields4.SelectedValue, cmbOperator4.SelectedValue, edValue4.Text);

    if (cmbFields5.SelectedValue != "--None--" &&
      cmbOperator5.SelectedValue != "--None--"  &&
      edValue5.Text != "")
       cs[4] = GetCriteria(cmbFields5.SelectedValue, cmbOperator5.SelectedValue, edValue5.Text);

    // The advanced text is the starting expression; digits in it refer to rows by position, 1 to
    // 5.
    string strCriteria = edAdvOptions.Text;

    if (edAdvOptions.Text != "")
    {
      // Substitution takes two passes: every row digit first becomes a placeholder, and only then
      // are the clauses put in. A clause containing digits, such as "Amount > 5", is therefore
      // never rewritten by a later digit pass. For example, "1 OR 2" becomes "<landevo-1> OR
      // <landevo-2>" and then "c1 OR c2". A digit whose row produced no clause stays as it is.
      for (int i = 0, j = 1; i < cs.Length; i++, j++)
      {
        if (cs[i] != null && cs[i] != "")
          strCriteria = strCriteria.Replace(j.ToString(), "<landevo-" + j.ToString() + ">");
      }

      for (int i = 0, j = 1; i < cs.Length; i++, j++)
      {
        if (cs[i] != null && cs[i] != "")
          strCriteria = strCriteria.Replace("<landevo-" + j.ToString() + ">", cs[i]);
      }
    }
    else
    {
      // Without advanced text, the first non-empty clause stands bare and each later one is
      // appended as " AND (clause)", so rows 1 and 3 give "c1 AND (c3)".
      for (int i = 0; i < cs.Length; i++)
      {
        if (cs[i] != null && cs[i] != "")
        {
          if (strCriteria == "")
            strCriteria = cs[i];
          else
            strCriteria = strCriteria + " AND (" + cs[i] + ")";
        }
      }
    }

    // Writing to the hidden field lets the next Page_Load restore m_strCriteria after a postback.
    hdCriteria.Value = strCriteria;
    m_strCriteria = hdCriteria.Value;
    lbCriteria.Text = m_strCriteria;
  }

  /// <summary>
  /// This overload uses whatever m_service Page_Load or an earlier call left in place.
  /// </summary>
  public void RefreshControl(string strObjectType)
  {
    this.m_strObjectType = strObjectType;
    GetAllFields(strObjectType);
  }

  /// <summary>
  /// Setting the service first makes the field lookup and later GetCriteria calls use the caller's
  /// service.
  /// </summary>
  public void RefreshControl(SFService service, string strObjectType)
  {
    m_service = service;
    this.m_strObjectType = strObjectType;
    RefreshControl(strObjectType);
  }

  /// <summary>
  /// Each of the five lists is rebuilt with "--None--" first, which is the value the click handler
  /// treats as "no field". If no fields come back, only that entry remains. The same ListItem
  /// instances are added to all five lists.
  /// </summary>
  protected void GetAllFields(string strObjectType)
  {
    ListItem[] fields = AttachFTPLink.GetAllFields(m_service, strObjectType);

    cmbFields1.Items.Clear();
    cmbFields2.Items.Clear();
    cmbFields3.Items.Clear();
    cmbFields4.Items.Clear();
    cmbFields5.Items.Clear();
        
    cmbFields1.Items.Add("--None--");
    cmbFields2.Items.Add("--None--");
    cmbFields3.Items.Add("--None--");
    cmbFields4.Items.Add("--None--");
    cmbFields5.Items.Add("--None--");

    for (int c = 0; fields != null && c < fields.Length; c++)
    {
      cmbFields1.Items.Add(fields[c]);
      cmbFields2.Items.Add(fields[c]);
      cmbFields3.Items.Add(fields[c]);
      cmbFields4.Items.Add(fields[c]);
      cmbFields5.Items.Add(fields[c]);
    }
  }

  public string ObjectType
  {
    get { return this.m_strObjectType; }
    set { this.m_strObjectType = value; }
  }

  /// <summary>
  /// Returns "" when the object model is missing, the field is not in it, a date does not parse, or
  /// the operator is unknown. Single quotes are backslash-escaped only when the value neither
  /// starts nor ends with a quote and the operator is not in or not in. For example, O'Brien
  /// becomes O\'Brien, and on a string field the result is 'O\'Brien'.
  /// </summary>
  protected string GetCriteria(string strFieldName, string strOperator, string strValue)
  {
    string strCriteria = "";

    if (strValue == null)
      strValue = "";

    if (!strValue.StartsWith("'") && !strValue.EndsWith("'") && strOperator != "in" && strOperator != "not in")
      strValue = strValue.Replace("'", "\\'");

    SFBusiness.ObjectModel mod = SFBusiness.GetObjectModel(m_service, this.ObjectType, false);
    if (mod != null && mod.Contains(strFieldName))
    {
      string newValue = strValue;
      landevo.sforce.webapp.Sforce.Field fld = mod[strFieldName];
      // Field types not listed below, such as numbers, keep the value unchanged and unquoted.
      switch (fld.type)
      {
        case landevo.sforce.webapp.Sforce.fieldType.@string:
        case landevo.sforce.webapp.Sforce.fieldType.picklist:
        case landevo.sforce.webapp.Sforce.fieldType.multipicklist:
        case landevo.sforce.webapp.Sforce.fieldType.textarea:
        case landevo.sforce.webapp.Sforce.fieldType.phone:
        case landevo.sforce.webapp.Sforce.fieldType.id:
        case landevo.sforce.webapp.Sforce.fieldType.url:
        case landevo.sforce.webapp.Sforce.fieldType.email:     // strings
          {
            // Each side gets a quote only if that side is missing one, so a value the user already
            // quoted is not quoted twice.
            if (!strValue.StartsWith("'"))
              newValue = "'" + newValue;
            if (!strValue.EndsWith("'"))
              newValue += "'";
          } break;

        case landevo.sforce.webapp.Sforce.fieldType.date:      // dates
        case landevo.sforce.webapp.Sforce.fieldType.datetime:
          { // we assume value is per culture
            DateTime dt;
            // The value is parsed with the current culture. If parsing fails, the whole row is
            // dropped, because "" is returned. Date fields are written as yyyy-MM-dd; datetime
            // fields add a T, the time and the UTC offset.
            if (!DateTime.TryParse(strValue, out dt))
              return strCriteria;
            if (fld.type == landevo.sforce.webapp.Sforce.fieldType.date)
              newValue = dt.ToString("yyyy-MM-dd");
            else
              newValue = dt.ToString("yyyy-MM-dd\\THH:mm:sszzz");
          } break;
      }

      // Comparison operators use the quoted or formatted newValue. The contains, starts-with and
      // ends-with operators put the raw strValue inside a like pattern, so "Name contains abc"
      // gives "Name like '%abc%' ". The in and not in operators insert the value list unchanged
      // inside parentheses.
      switch (strOperator)
      {
        case "equals" :
          strCriteria = strFieldName + " = " + newValue + " "; break;
        case "not equal to" :
          strCriteria = strFieldName + " != " + newValue + " "; break;
        case "contains" :
          strCriteria = strFieldName + " like '%" + strValue + "%' "; break;
        case "does not contain":
          strCriteria = " not " + strFieldName + " like '%" + strValue + "%' "; break;
        case "starts with":
          strCriteria = strFieldName + " like '" + strValue + "%' "; break;
        case "ends with":
          strCriteria = strFieldName + " like '%" + strValue +"' "; break;
        case "less than":
          strCriteria = strFieldName + " < " + newValue + " "; break;
        case "greater than":
          strCriteria = strFieldName + " > " + newValue + " "; break;
        case "less or equal":
          strCriteria = strFieldName + " <= " + newValue + " "; break;
        case "greater or equal":
          strCriteria = strFieldName + " >= " + newValue + " "; break;

        case "in":
          strCriteria = strFieldName + " in ( " + strValue + " ) "; break;
        case "not in":
          strCriteria = strFieldName + " not in ( " + strValue + " ) "; break;

        case "like":
          strCriteria = strFieldName + " like " + newValue + " "; break;
        case "not like":
          strCriteria = " not " + strFieldName + " like " + newValue + " "; break;

        default : strCriteria = ""; break;
      }
    }

    return strCriteria;
  }
  /// <summary>
  /// Read through ObjectType by GetCriteria to choose the object model for the field lookup.
  /// </summary>
  public string m_strObjectType = "";
  protected SFService m_service = null;
  protected Customer m_cust = null;
  protected string m_strCriteria = "";
  protected string m_strControlDiv = null;
  protected string m_strSFSessionID = null;
  protected string m_strOrgID = null;
  public string ControlDiv { get { return m_strControlDiv; } set { m_strControlDiv = value; } }

  public string SFSessionID {
    get { return m_strSFSessionID; }
    set { m_strSFSessionID = value; }
  }

  public string OrgID {
    get { return m_strOrgID; }
    set { m_strOrgID = value; }
  }

  /// <summary>
  /// Reading this property reruns the click handler, so the criteria are rebuilt from the current
  /// controls and the hidden field is overwritten each time.
  /// </summary>
  public string Criteria {
    get {
      btnGenerateCriteria_Click(this, null);
      return m_strCriteria;
    }
  }

}
