<%@ Control Language="C#" Inherits="EPiServer.Samples.RatingControl" %>
<%= InstructionText %>
<asp:ImageButton ID="StarImage1" runat="server" ImageUrl="Star.png" CommandArgument="1" OnCommand="StarImage_Command" />
<asp:ImageButton ID="StarImage2" runat="server" ImageUrl="Star.png" CommandArgument="2" OnCommand="StarImage_Command" />
<asp:ImageButton ID="StarImage3" runat="server" ImageUrl="Star.png" CommandArgument="3" OnCommand="StarImage_Command" />
<asp:ImageButton ID="StarImage4" runat="server" ImageUrl="Star.png" CommandArgument="4" OnCommand="StarImage_Command" />
<asp:ImageButton ID="StarImage5" runat="server" ImageUrl="Star.png" CommandArgument="5" OnCommand="StarImage_Command" />
<asp:Label ID="AverageRatingLabel" runat="server" />
