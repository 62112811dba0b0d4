<%@ Page Language="C#" Inherits="EPiServer.PageBase" %>
<%@ Import Namespace="EPiServer.DynamicContent" %>
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        IDynamicContent content = new EPiServer.Samples.RatingDC();
        if (content.RendersWithControl)
            RatingForm.Controls.Add(content.GetControl(this));
    }
</script>
<html>
<body>
    <form id="RatingForm" runat="server"></form>
</body>
</html>
