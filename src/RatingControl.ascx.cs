/*
 * Shows a page's average rating and records new ratings from the star buttons, storing a Rating
 * object under the "Rating" key of the current page's PageObjects. On a postback,
 * StarImage_Command runs before Page_PreRender. It updates the rating, publishes the page and
 * leaves the updated object in _currentRating, so PreRender shows the new average without reading
 * the page again.
 */
using EPiServer.Core;

namespace EPiServer.Samples
{
    public partial class RatingControl : UserControlBase
    {
        private Rating _currentRating;

        private string instructionText;
        private string postRateText;

        public string InstructionText
        {
            get { return instructionText; }
            set { instructionText = value; }
        }

        public string PostRateText
        {
            get { return postRateText; }
            set { postRateText = value; }
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            if (_currentRating == null)
                _currentRating = this.PageBase.CurrentPage.PageObjects["Rating"] as Rating;

            // PostRateText is used as a format string: its {0} receives the average, or "0" when
            // the page has no rating yet.
            if (_currentRating != null)
                AverageRatingLabel.Text = string.Format(PostRateText, _currentRating.Average.ToString());
            else
                AverageRatingLabel.Text = string.Format(PostRateText, "0");
        }

        protected void StarImage_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            PageData updatablePage = null;
            // An already modified page is reused as it is; otherwise a writable clone is made so
            // the rating can be stored and saved.
            if (PageBase.CurrentPage.IsModified == true)
                updatablePage = PageBase.CurrentPage;
            else
                updatablePage = PageBase.CurrentPage.CreateWritableClone();

            // The star button's CommandArgument must be an integer string; int.Parse throws on
            // anything else.
            int rateValue = int.Parse(e.CommandArgument.ToString());

            _currentRating = updatablePage.PageObjects["Rating"] as Rating;

            if (_currentRating == null)
            {
                _currentRating = new Rating();
                _currentRating.Rate(rateValue);
                updatablePage.PageObjects["Rating"] = _currentRating;
            }
            else
            {
                _currentRating.Rate(rateValue);
                // A new Rating is attached through the indexer, but an existing one is changed in
                // place, so it has to be flagged as modified to be saved.
                updatablePage.PageObjects.SetObjectModified("Rating");
            }

            //publishes the current version of the page with new rating information

            // NOTE!!! this sample assumes you are publising your own information and do 
            // not care to wait for a workflow, or approval to release the page.
            DataFactory.Instance.Save(updatablePage, EPiServer.DataAccess.SaveAction.Publish | 
                                                        EPiServer.DataAccess.SaveAction.ForceCurrentVersion , EPiServer.Security.AccessLevel.NoAccess);
        }
    }
}
