/*
 * Drives ProjectForm, the project list of the field program, by looking up its controls and
 * handlers by name and invoking them as a user would, then checks the list rows, the form's fields
 * and the message boxes it raised. The first test seeds the program folder with a stored project
 * P7. It then moves the work folder to an empty one and walks through create, update, delete,
 * clear and open. The second test follows Start through two message windows into the chainage
 * window. Both share the Manager collection fixture, so they never run alongside the manager tests
 * that change the same program folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TunnDoc;
using TunnDocGeology;
using Xunit;
using static TunnDoc.Tests.WinForms;

namespace TunnDoc.Tests
{
    [Collection("Manager")]
    public class FieldProjectTests
    {
        /// <summary>
        /// Simulates a toolbar click without mouse input: it builds click event arguments for the
        /// named button and passes them, with the toolbar as sender, to the form's own toolbar
        /// handler.
        /// </summary>
        internal static void Press(Form form, string button)
        {
            Call(form, "toolBar_ButtonClick", Get<ToolBar>(form, "toolBar"), new ToolBarButtonClickEventArgs(Get<ToolBarButton>(form, button)));
        }

        /// <summary>
        /// Returns the list view's item texts in display order, which the assertions compare as
        /// plain string arrays.
        /// </summary>
        static string[] Rows(ProjectForm form)
        {
            return Get<ListView>(form, "listView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void ProjectListIsReadFromTheWorkFolderAndProjectsAreCreatedEditedDeletedAndCleared()
        {
            // The project is written into the program folder before the form is created, so the
            // form finds it when it first reads its list; the finally block removes it so later
            // tests see an empty folder.
            string stored = Path.Combine(ManagerFixture.ProgramFolder, "P7");
            new TunnDocGeology.FileIO().WriteProject(new Project("P7", "Vossabanen", "Voss", 1, 3), stored);
            try
            {
                // Each "OK" is a queued answer for a message box the steps below raise; the texts
                // shown are collected in Seen in the order they appeared.
                using (Dialogs dialogs = new Dialogs("OK", "OK", "OK"))
                {
                    ProjectForm form = new ProjectForm();
                    form.Show();
                    Assert.Equal(new[] { "P7" }, Rows(form));
                    Assert.Equal(ManagerFixture.ProgramFolder, form.workdir);
                    // Redirecting the work folder after the first list read keeps P8 out of the
                    // program folder.
                    form.workdir = TestFolder.Create();

                    form.pages.SelectedIndex = form.projectPageIndex;
                    form.projectIdTextBox.Text = "P8";
                    Get<TextBox>(form, "locationTextBox").Text = "Odda";
                    // Saving with no project name is refused with the first message, and nothing
                    // is added until the name is filled in.
                    Press(form, "saveButton");
                    Assert.Equal("Error: Project's name missing.", dialogs.Seen[0]);
                    Get<TextBox>(form, "projectNameTextBox").Text = "Folgefonna";
                    Press(form, "saveButton");
                    Assert.Equal(new[] { "P7", "P8" }, Rows(form));

                    // A read-only ID field marks P8 as an existing project, so this save is an
                    // update that asks for confirmation first.
                    form.pages.SelectedIndex = form.projectPageIndex;
                    Assert.True(form.projectIdTextBox.ReadOnly);
                    Get<TextBox>(form, "projectNameTextBox").Text = "Folgefonntunnelen";
                    Press(form, "saveButton");
                    Assert.Equal("Info: You are about to update project nr.P8. Do you want to continue?", dialogs.Seen[1]);
                    Assert.Equal("Folgefonntunnelen", form.projectList.findProject("P8").Name);

                    form.pages.SelectedIndex = form.projectPageIndex;
                    // Delete acts on the current project P8, so the list falls back to P7 and no
                    // project stays current.
                    Press(form, "deleteButton");
                    Assert.Equal(new[] { "P7" }, Rows(form));
                    Assert.Null(form.currentProject);

                    form.pages.SelectedIndex = form.projectPageIndex;
                    form.projectIdTextBox.Text = "P9";
                    Press(form, "clearFormButton");
                    Assert.Equal("", form.projectIdTextBox.Text);

                    // Opening a stored project stamps it from the handheld's licence file first.
                    form.pages.SelectedIndex = form.showPageIndex;
                    Get<ListView>(form, "listView").Items[0].Selected = true;
                    // Only P7 is left as item 0; the fixture guarantees there is no licence file,
                    // so opening it fails with FileNotFoundException.
                    Assert.Throws<FileNotFoundException>(() => Click(form, "listView_ItemActivate"));
                    form.Close();
                }
            }
            finally
            {
                Directory.Delete(stored, true);
            }
        }

        [Fact]
        public void StartOnAProjectLeadsToTheMappingWindow()
        {
            ProjectForm form = new ProjectForm();
            form.Show();
            form.workdir = TestFolder.Create();
            form.pages.SelectedIndex = form.projectPageIndex;
            form.projectIdTextBox.Text = "P8";
            Get<TextBox>(form, "projectNameTextBox").Text = "Folgefonna";
            Get<TextBox>(form, "locationTextBox").Text = "Odda";
            Press(form, "saveButton");
            // Start needs the saved P8 as the current project; the two message windows that follow
            // are found among the open forms and answered through their button handlers.
            Press(form, "startButton");
            Form start = Application.OpenForms.OfType<StartEditMessage>().Single();
            Click(start, "recordingButton_Click");
            Form choice = Application.OpenForms.OfType<CoordinateChainageMessage>().Single();
            Click(choice, "chainageButton_Click");
            ChainageForm mapping = Application.OpenForms.OfType<ChainageForm>().Single();
            // Choosing chainage opens the mapping window on its fourth page, and the project form
            // has set its saveproject flag.
            Assert.Equal(3, mapping.pages.SelectedIndex);
            Assert.True(form.saveproject);
            mapping.Close();
            form.Close();
        }
    }
}
