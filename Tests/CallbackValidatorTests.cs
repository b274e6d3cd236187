/*
 * Builds a page with two text boxes, a required validator, a range validator and the
 * CallbackValidator, then checks the string the callback returns for a '|'-separated list of
 * validator IDs. Each entry the tests expect has the form ID:flag:text:tooltip, with 0 for a
 * failing validator and 1 for a passing one.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using ObtaVo.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Calls the control through ICallbackEventHandler, as the page does on a callback.
    /// </summary>
    public class CallbackValidatorTests
    {
        readonly Page page = new Page();
        readonly TextBox name = new TextBox { ID = "Name" };
        readonly TextBox age = new TextBox { ID = "Age", Text = "200" };
        readonly RequiredFieldValidator nameRequired = new RequiredFieldValidator {
            ID = "NameRequired", ControlToValidate = "Name", Text = "*", ErrorMessage = "Enter a name." };
        readonly RangeValidator ageRange = new RangeValidator {
            ID = "AgeRange", ControlToValidate = "Age", Type = ValidationDataType.Integer,
            MinimumValue = "0", MaximumValue = "130", ErrorMessage = "Enter an age from 0 to 130." };
        readonly CallbackValidator check = new CallbackValidator { ID = "Check" };

        public CallbackValidatorTests()
        {
            // Validators look up ControlToValidate by ID in their naming container, so every
            // control has to be in the page's tree.
            foreach (Control control in new Control[] { name, age, nameRequired, ageRange, check })
                page.Controls.Add(control);
        }

        /// <summary>
        /// Uses the same two steps as the page: first the argument goes in, then the result is
        /// read.
        /// </summary>
        string Callback(string argument)
        {
            ICallbackEventHandler handler = check;
            handler.RaiseCallbackEvent(argument);
            return handler.GetCallbackResult();
        }

        [Fact]
        public void CallbackReportsEachListedValidator()
        {
            check.ShowDetailedInfo = true;
            // Name is empty and 200 lies outside 0 to 130, so both validators fail. AgeRange has
            // no Text, so its ErrorMessage fills the text field and its tooltip stays empty.
            Assert.Equal("NameRequired:0:*:Enter a name.|AgeRange:0:Enter an age from 0 to 130.:",
                Callback("NameRequired|AgeRange"));
            name.Text = "Ann";
            age.Text = "42";
            Assert.Equal("NameRequired:1::|AgeRange:1::", Callback("NameRequired|AgeRange"));
        }

        [Fact]
        public void TooltipNeedsShowDetailedInfoAndStarStandsInForMissingTexts()
        {
            // With ShowDetailedInfo off, the tooltip stays empty even though ErrorMessage is set.
            Assert.Equal("NameRequired:0:*:", Callback("NameRequired"));
            check.ShowDetailedInfo = true;
            nameRequired.Text = "";
            nameRequired.ErrorMessage = "";
            Assert.Equal("NameRequired:0:*:", Callback("NameRequired"));
        }

        [Fact]
        public void UnknownIdIsSkipped()
        {
            Assert.Equal("NameRequired:0:*:", Callback("Missing|NameRequired"));
        }
    }
}
