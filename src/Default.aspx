<%@ Page Language="C#" %>
<%@ Register TagPrefix="skin" TagName="Settings" Src="~/SkinSettings.ascx" %>
<script runat="server">
    void Save_Click(object sender, EventArgs e)
    {
        skin.Save();
    }
</script>
<!DOCTYPE html>
<html>
<head>
    <title>Skin settings</title>
</head>
<body>
    <form id="form1" runat="server">
        <skin:Settings ID="skin" runat="server" ShowMobileColorScheme="true" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="Save_Click" />
    </form>
</body>
</html>
