namespace EPiServer.Samples
{
    public partial class RatingControl
    {
        protected global::System.Web.UI.WebControls.ImageButton StarImage1;
        protected global::System.Web.UI.WebControls.ImageButton StarImage2;
        protected global::System.Web.UI.WebControls.ImageButton StarImage3;
        protected global::System.Web.UI.WebControls.ImageButton StarImage4;
        protected global::System.Web.UI.WebControls.ImageButton StarImage5;
        protected global::System.Web.UI.WebControls.Label AverageRatingLabel;
    }
}
