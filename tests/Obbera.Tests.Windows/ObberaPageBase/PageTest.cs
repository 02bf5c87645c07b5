/*
 * NUnit tests of WeltaVia.LocalizeControls using HomePage as a concrete page, run in a
 * single-threaded apartment because WPF controls need one. A TestResourceManager answers every key
 * with a fixed string and throws TranslationNotFoundException for keys containing
 * NoTranslationAvailable. Each test builds a small control tree, sets it as the page's Content,
 * localizes and checks the result: named controls get the resource text, nested panels and labels
 * are walked, a missing translation throws unless the content is empty or unset, and content
 * starting with a dollar sign takes the base translation. TestPageNeedsDevice holds only empty
 * methods.
 */
using SydaTia;
using log4net;
using NUnit.Framework;
using System;
using System.Windows.Controls;
using System.Resources;
using System.Globalization;

namespace Obbera.Page.Test
{
    /// <summary>
    /// This testclass is for all models that needn't to communicate
    /// with the device
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class TestPageBase
    {
        protected WeltaVia target;

        /// <summary>
        /// Runs before each test, so every test gets a new page and nothing carries over from the
        /// previous one.
        /// </summary>
        [SetUp]
        public void Init()
        {
            // Uses HomePage as a concrete WeltaVia; the test resource manager turns every lookup
            // into "teststring".
            target = new HomePage.HomePage();
            target.ResManager = new TestResourceManager("teststring");
        }

        [Test]
        public void IsDerrivedFrom_GridAndPanel_true()
        {
            Assert.That(typeof(Grid).IsSubclassOf(typeof(Panel)), "Grid is Panel");
            Assert.That(typeof(Button).IsSubclassOf(typeof(ContentControl)), "Button is ContentControl");
            Assert.That(typeof(Label).IsSubclassOf(typeof(ContentControl)), "Label is ContentControl");
            Assert.That(typeof(TabControl).IsSubclassOf(typeof(ItemsControl)), "TabControl is ItemsControl");

            Assert.That(!typeof(Grid).IsSubclassOf(typeof(ItemsControl)), "Grid is no ItemsControl");
            Assert.That(!typeof(TabControl).IsSubclassOf(typeof(Panel)), "TabControl is no Panel");
            Assert.That(typeof(TabItem).IsSubclassOf(typeof(ContentControl)), "TabItem is ContentControl");
            Assert.That(typeof(WrapPanel).IsSubclassOf(typeof(Panel)), "TabItem is ContentControl");
            Assert.That(typeof(StackPanel).IsSubclassOf(typeof(Panel)), "TabItem is ContentControl");
        }

        /// <summary>
        /// A named button directly inside a Grid gets the resource text, so Panel children are
        /// visited.
        /// </summary>
        [Test]
        public void LocalizeControls_PanelWithButton()
        {
            Panel grid = new Grid();
            Button orgButt = new Button();
            orgButt.Content = "Hallo";
            orgButt.Name = "halbutt";
            grid.Children.Add(orgButt);
            target.Content = grid;

            target.LocalizeControls();

            Assert.That(orgButt.Content.Equals("teststring"), "content was changed");
        }

        /// <summary>
        /// The label sits two panels below the grid, so the walk must recurse through WrapPanel and
        /// StackPanel.
        /// </summary>
        [Test]
        public void LocalizeControls_CascadedPanels()
        {
            Grid grid = new Grid();
            WrapPanel wrap = new WrapPanel();
            StackPanel stack = new StackPanel();
            Label label = new Label();
            wrap.Children.Add(stack);
            stack.Children.Add(label);
            label.Content = "Tacheles";
            label.Name = "xyz";
            grid.Children.Add(wrap);
            target.Content = grid;

            target.LocalizeControls();

            Assert.That(label.Content.Equals("teststring"), "content was changed to ");
        }

        /// <summary>
        /// Non-empty content with the marker name makes the lookup fail, and the exception is
        /// expected to leave LocalizeControls uncaught.
        /// </summary>
        [Test]
        public void LocalizeControls_LabelNotThere_NoChange()
        {
            Label label = new Label();
            label.Content = "lalalalala";
            label.Name = "NoTranslationAvailable";

            Grid grid = new Grid();
            grid.Children.Add(label);
            target.Content = grid;

            Assert.Throws<TranslationNotFoundException>(() => target.LocalizeControls());

            Console.WriteLine("Content: " + label.Content);
        }
       

        /// <summary>
        /// Empty content with a failing name must neither throw nor change, so the lookup is
        /// expected to be skipped for empty content.
        /// </summary>
        [Test]
        public void LocalizeControls_EmptyFieldAndNoTranslation_NoChange()
        {
            Label label = new Label();
            label.Content = "";
            label.Name = "NoTranslationAvailable";
            target.Content = label;

            target.LocalizeControls();

            Assert.AreEqual("", label.Content, "content wasn't set");
        }

        /// <summary>
        /// Same as the empty-content case, but with Content never set and so null.
        /// </summary>
        [Test]
        public void LocalizeControls_NotDefiniedFieldAndNoTranslation_NoChange()
        {
            Label label = new Label();
            label.Name = "NoTranslationAvailable";
            target.Content = label;

            target.LocalizeControls();

            Assert.AreEqual(null, label.Content, "content wasn't set");
        }

        /// <summary>
        /// The button has no Name; under the de-DE UI culture the dollar-prefixed text must come
        /// from the base translations as Abbrechen rather than from the test manager's teststring.
        /// </summary>
        [Test, SetUICulture("de-DE")]
        public void LocalizeControls_DollarContent_GlobalTranslation()
        {
            Button button= new Button();
            button.Content = "$Cancel";
            target.Content = button;

            target.LocalizeControls();
            Console.WriteLine(button.Content);

            Assert.That(button.Content.Equals("Abbrechen"), "translation was taken from Base");
        }

        /// <summary>
        /// For a TextBlock the Text property is translated, not Content.
        /// </summary>
        [Test]
        public void LocalizeControls_TextBlock_Translation()
        {
            TextBlock text = new TextBlock();
            text.Text = "text block text";
            text.Name = "someName";
            target.Content = text;

            target.LocalizeControls();
            Assert.That(text.Text.Equals("teststring"), "Text on TextBlock was translated");
        }

        /// <summary>
        /// A label whose content is another label must keep that label object, with only the inner
        /// label's own text translated.
        /// </summary>
        [Test]
        public void LocalizeControls_LabelWithLabel_NoCrash()
        {
            Label outerLabel = new Label();
            outerLabel.Name = "labelOne";
            Label innerLabel = new Label();
            innerLabel.Name = "labelTwo";
            innerLabel.Content = "This is label 2";

            outerLabel.Content = innerLabel;
            target.Content = outerLabel;

            Assert.That(outerLabel.Content == innerLabel,
                "labelTwo is still attached to labelOne before localization");

            target.LocalizeControls();

            Assert.That(outerLabel.Content == innerLabel,
                "labelTwo is still attached to labelOne after localization");
            Assert.That(innerLabel.Content.Equals("teststring"), "labelTwo was translated");
        }

        /// <summary>
        /// Skipped by NUnit through the Ignore attribute, so its assertion never runs.
        /// </summary>
        [Test]
        [Ignore("Dirty hack no longer necessary")]
        public void LocalizeControls_FramePreview_NoTranslation()
        {    
            Label label = new Label();
            label.Name = "FramePreview";
            label.Content = "someContent";
            target.Content = label;

            target.LocalizeControls();

            Assert.That(label.Content, Is.EqualTo("someContent"));
        }
    }

    /// <summary>
    /// Overrides only the two GetString overloads; the culture argument is ignored, so every
    /// culture gets the same answer.
    /// </summary>
    public class TestResourceManager : ResourceManager
    {
        private string mDefaultMessage;

        public TestResourceManager(string DefaultMessage)
        {
            mDefaultMessage = DefaultMessage;
        }

        public override string GetString(string name)
        {
            // Substring match, so any key containing the marker fails, not only a key equal to it.
            if (name.Contains("NoTranslationAvailable"))
                throw new TranslationNotFoundException(name);

            return mDefaultMessage;
        }

        public override string GetString(string name, CultureInfo culture)
        {
            return GetString(name);
        }
    }

    /// <summary>
    /// Every method is empty, so its one test passes without checking anything.
    /// </summary>
    [TestFixture]
    public class TestPageNeedsDevice
    {

        [OneTimeSetUp]
        public void InitBeforeAll()
        {
        }

        [SetUp]
        public void InitBeforeEach()
        {
        }

        [Test]
        public void Show_SomePage_TabButtonAddedOnPanel()
        {
        }

        [TearDown]
        public void CleanUpAfterEach()
        {
        }

        [OneTimeTearDown]
        public void CleanUpAfterAll()
        {
        }

    }

}
