/*
 * Defines dynamic content that places a rating control on a page, keeping its two editable texts
 * in a PropertyDataCollection seeded with defaults. GetControl loads RatingControl and copies both
 * texts onto it. Render returns null because RendersWithControl is true. State packs the texts
 * into one pipe-separated string and unpacks them again.
 */
using EPiServer.Core;
using EPiServer.DynamicContent;
using System.Text;
using System.Web.UI;

namespace EPiServer.Samples
{
    public class RatingDC : IDynamicContent
    {
        private const string InstructionTextKey = "Instruction Text";
        private const string PostRateTextKey = "Post Rate Text";

        private PropertyDataCollection _props = new PropertyDataCollection();

        public RatingDC()
        {
            _props.Add(InstructionTextKey, new PropertyString("Rate this page"));
            // RatingControl fills the {0} placeholder with the average rating.
            _props.Add(PostRateTextKey, new PropertyString("Average rating is {0}"));
        }

        public string InstructionText
        {
            get { return _props[InstructionTextKey].ToString(); }
            set { _props[InstructionTextKey].Value = value; }
        }

        public string PostRateText
        {
            get { return _props[PostRateTextKey].ToString(); }
            set { _props[PostRateTextKey].Value = value; }
        }

        #region IDynamicContent Members

        public Control GetControl(PageBase hostPage)
        {
            RatingControl dynamicControl = (RatingControl)hostPage.LoadControl("~/Rating/RatingControl.ascx");
            dynamicControl.InstructionText = InstructionText;
            dynamicControl.PostRateText = PostRateText;

            return dynamicControl;
        }

        public PropertyDataCollection Properties
        {
            get { return _props; }
        }

        public string Render(PageBase hostPage)
        {
            return null;
        }

        public bool RendersWithControl
        {
            get { return true; }
        }

        public string State
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(this.InstructionText);
                sb.Append("|");
                sb.Append(this.PostRateText);
                return sb.ToString();
            }
            set
            {
                // Splitting into at most two parts keeps any later pipes in PostRateText, e.g.
                // "Rate|Avg {0}|x" gives "Rate" and "Avg {0}|x". A pipe inside InstructionText
                // would instead move text into the second value.
                string[] values = value.Split(new[] { '|' }, 2);
                this.InstructionText = values[0];
                this.PostRateText = values[1];
            }
        }
        #endregion

    }
}
