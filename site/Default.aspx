<%@ Page Language="C#" Inherits="EPiServer.PageBase" %>
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        EPiServer.Samples.RatingDC rating = new EPiServer.Samples.RatingDC();
        if (rating.RendersWithControl)
            RatingForm.Controls.Add(rating.GetControl(this));
    }
</script>
<html>
<body>
    <form id="RatingForm" runat="server"></form>
</body>
</html>
