/*
 * Renders one button that asks the server, by client callback and without a postback, to validate
 * the validators listed in ControlsToValidate. The button's script sends their ids joined by "|".
 * On the server, RaiseCallbackEvent finds each id in the naming container, runs its validation and
 * builds an "id:valid:error:tooltip" entry per validator, also joined by "|". The interface's
 * RaiseCallbackEvent stores that text in _callbackResult, and GetCallbackResult returns it to the
 * client function CallbackValidator_UpdateUI. The supporting script comes from an embedded
 * resource.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;
using Microsoft.VisualBasic;

namespace ObtaVo.Controls {
  public class CallbackValidator : WebControl, INamingContainer, ICallbackContainer, ICallbackEventHandler {

    #region Properties

    [Description("The text to be shown on the button")]
    public string ButtonText {
      // A missing ViewState entry converts to an empty string, so the button shows no text until
      // this is set.
      get { return Convert.ToString(ViewState["ButtonText"]); }
      set { ViewState["ButtonText"] = value; }
    }

    [Description("If enabled, displays the full error message if the validation fails")]
    public bool ShowDetailedInfo {
      // A missing entry converts to false, so detailed tooltips are off by default.
      get { return Convert.ToBoolean(ViewState["ShowDetailedInfo"]); }
      set { ViewState["ShowDetailedInfo"] = value; }
    }

    /// <summary>
    /// This is kept only in a field, not in ViewState, so its ids last for the current request
    /// only.
    /// </summary>
    private StringCollection _controlsToValidate;

    [Browsable(false)]
    public StringCollection ControlsToValidate {
      get {
        if (_controlsToValidate == null)
          _controlsToValidate = new StringCollection();
        return _controlsToValidate;
      }
    }
    #endregion

    protected override void CreateChildControls()
    {
        // Clearing first keeps a repeated call from adding a second button.
        Controls.Clear();

        // Create button that invokes the client-side callback function
        Button Button1 = new Button();
        Button1.Text = ButtonText;
        Button1.CopyBaseAttributes(this);
        // The check avoids forcing an empty style object into existence just to copy it.
        if (ControlStyleCreated)
            Button1.ApplyStyle(this.ControlStyle);

        // The empty argument is ignored; GetCallbackScript builds its own argument from
        // ControlsToValidate.
        Button1.OnClientClick = GetCallbackScript(Button1, "");

        // Add child controls to control tree
        Controls.Add(Button1);

        // Register the client script
        EmbedScriptCode();
    }
      
    protected override void Render(HtmlTextWriter writer) {
      // The child controls are rendered implicitly.
      EnsureChildControls();
      base.Render(writer);
    }

    public string GetCallbackScript(IButtonControl buttonControl, string argument)
    {
        string sArgument;
        int i = 0;
        StringBuilder s = new StringBuilder("");
        StringEnumerator enumerator = ControlsToValidate.GetEnumerator();
        while (enumerator.MoveNext()) {
            string clientId = enumerator.Current;
            if (i > 0)
                s.Append("|");
            s.Append(clientId);
            i++;
        }

        // The quotes make a JavaScript string literal. For example, ids "a" and "b" give 'a|b',
        // and an empty list gives ''.
        sArgument = string.Format("'{0}'", s.ToString());

        // The script resets the cached post data and calls WebForm_InitCallback, so the callback
        // carries the form's current values. The final return false stops the button's normal
        // postback.
        return string.Format(
                "javascript:{0};{1};{2}; return false;",
                "__theFormPostData = ''", "WebForm_InitCallback()", 
                Page.ClientScript.GetCallbackEventReference(
                        this, 
                        sArgument, 
                        "CallbackValidator_UpdateUI",
                        "null"));
    }

    public string RaiseCallbackEvent(string eventArgument)
    {
        string[] clientIds = eventArgument.Split('|');
        int cont = 0;
        StringBuilder s = new StringBuilder("");

        foreach (string clientId in clientIds) {
            // Obtain single validator
            // FindControl returns null for an unknown id and the cast passes null through, so that
            // id is skipped; a control that is not a BaseValidator makes the cast throw.
            var v = (BaseValidator)NamingContainer.FindControl(clientId);
            if (v != null) {
                // For example, a valid "a" yields "a:1::", and an invalid "b" that has no Text or
                // ErrorMessage yields "b:0:*:".
                v.Validate();

                if (cont > 0)
                    s.Append("|");
                // IIf evaluates every argument, so GetErrorText and GetTooltip also run for valid
                // validators, and their results are discarded.
                s.AppendFormat(
                        "{0}:{1}:{2}:{3}", 
                        v.ClientID,
                        Interaction.IIf(v.IsValid, "1", "0"),
                        Interaction.IIf(v.IsValid, "", GetErrorText(v)),
                        Interaction.IIf(v.IsValid, "", GetTooltip(v))
                    );
                // Counts written entries only, so a skipped id adds no empty entry.
                cont++;
            }
        }
        return s.ToString();
    }

    private string _callbackResult;

    void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
    {
        // The framework calls GetCallbackResult after this method, so the result is held here
        // between the two calls.
        _callbackResult = RaiseCallbackEvent(eventArgument);
    }

    string ICallbackEventHandler.GetCallbackResult()
    {
        return _callbackResult;
    }

    private void EmbedScriptCode()
    {
        // Dynamically load the JavaScript from the resource assembly
        Assembly myAssembly = Assembly.GetExecutingAssembly();
        string ScriptCode;
        // A missing resource gives a null stream, and the StreamReader constructor then throws.
        StreamReader sr = new StreamReader(myAssembly.GetManifestResourceStream("ObtaVo.CallbackValidator.js"));
        ScriptCode = sr.ReadToEnd();
        sr.Close();

        if (!Page.ClientScript.IsClientScriptBlockRegistered("CallbackValidator")) {
            Page.ClientScript.RegisterClientScriptBlock(typeof(CallbackValidator), "CallbackValidator", ScriptCode, true);
        }
    }

    private string GetErrorText(BaseValidator val)
    {
        string s = "";
        string text = val.Text;
        string errorMessage = val.ErrorMessage;

        // Both empty yields "*", so the client always has a marker to show.
        if (string.IsNullOrEmpty(text) & string.IsNullOrEmpty(errorMessage)) {
            return "*";
        }

        // Text takes precedence over ErrorMessage.
        if (!string.IsNullOrEmpty(text))
            s = text;
        else if (!string.IsNullOrEmpty(errorMessage))
            s = errorMessage;

        return s;
    }

    private string GetTooltip(BaseValidator val)
    {
        string text = val.Text;
        string errorMessage = val.ErrorMessage;

        // A tooltip appears only when the short Text is set, so the full ErrorMessage supplements
        // it. For example, Text "*" with ErrorMessage "Required" gives the error "*" and the
        // tooltip "Required".
        if (string.IsNullOrEmpty(text) | ! ShowDetailedInfo)
            return "";

        if (! string.IsNullOrEmpty(errorMessage))
            return errorMessage;

        return "";

    }

  }
}
