<%@ Page Language="C#" %>
<%@ Register Assembly="My" Namespace="ObtaVo.Controls" TagPrefix="obtavo" %>
<script runat="server">
    // The validators that the button checks by callback, without a postback.
    void Page_Load(object sender, EventArgs e)
    {
        Check.ControlsToValidate.Add("NameRequired");
        Check.ControlsToValidate.Add("AgeRange");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>CallbackValidator example</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p>Name: <asp:TextBox ID="Name" runat="server" />
            <asp:RequiredFieldValidator ID="NameRequired" runat="server" ControlToValidate="Name"
                Text="*" ErrorMessage="Enter a name." /></p>
        <p>Age: <asp:TextBox ID="Age" runat="server" />
            <asp:RangeValidator ID="AgeRange" runat="server" ControlToValidate="Age" Type="Integer"
                MinimumValue="0" MaximumValue="130" Text="Out of range" ErrorMessage="Enter an age from 0 to 130."
                /></p>
        <obtavo:CallbackValidator ID="Check" runat="server" ButtonText="Check" ShowDetailedInfo="true" />
    </form>
</body>
</html>
