/*
 * Drives the demo form's toolbar, menus, tabs and live code samples. A toolbar click changes zoom,
 * drawing behavior, the grid or node effects, and then UpdateToolbar rebuilds every button's
 * enabled and checked state from the view and from the effect flag fields. Menu handlers import
 * and export the diagram through file dialogs. ShowSample splits a sample's source into type
 * blocks, method blocks and loose statements, and wraps them in a CodeDOM-generated Form subclass.
 * It then compiles that in memory, caches the assembly per source id and shows the form modally.
 * CopyMaps and CopyVisioStencils fill folders under the application path from an ancestor
 * Redistributable folder.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection;
using System.CodeDom;
using System.CodeDom.Compiler;

using Microsoft.CSharp;
using Microsoft.VisualBasic;
using MindFusion.Diagramming;
using MindFusion.Diagramming.Export;
using MindFusion.Diagramming.Import;

namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read through CurrentLanguage: combo index 0 means CSharp, and any other index means
		/// VisualBasic.
		/// </summary>
		enum CodeLanguage
		{
			CSharp,
			VisualBasic
		}

		/// <summary>
		/// Step values are stored in the Tag of the step tree nodes and read back by CurrentStep.
		/// </summary>
		enum Step
		{
			Flowcharts,
			FlowchartsFlowchart,
			FlowchartsLane,
			FlowchartsDialogue,
			FlowchartsHierarchy,
			FlowchartsChemistry,
			FlowchartsClassification,
            FlowchartsGenealogy,
			Nodes,
			NodesSvgNodes,
			NodesTreeNodes,
			NodesMapNodes,
			NodesCompositeNodes,
			NodesContainers,
			NodesVisioNodes,
			Tables,
			TablesErm,
			TablesClass,
			TablesDatabase,
			TablesSpanning,
            TablesPatient,
			ControlHosting,
			ControlHostingFormDesigner,
			ControlHostingPhotoAlbum,
			ControlHostingControlDiagram,
			Links,
			LinksHeads,
			LinksRouting,
			LinksTextsAndLabels,
			LinksRetainForm,
			LinksCustomDraw,
			Layouts,
			LayoutsForceDirected,
			LayoutsForceDirectedGrid,
			LayoutsForceDirectedSpring,
			LayoutsForceDirectedClustered,
			LayoutsForceDirectedAnneal,
			LayoutsForceDirectedCircular,
			LayoutsStructural,
			LayoutsStructuralTree,
			LayoutsStructuralBinaryTree,
			LayoutsStructuralBigRadial,
			LayoutsStructuralLayered,
			LayoutsStructuralFlowchart,
            LayoutsStructuralHierarchical,
			LayoutsTopological,
			LayoutsTopologicalOrthogonal,
			LayoutsTopologicalTriangular,
			LayoutsTopologicalCascade,
			LayoutsTopologicalTopological,
            LayoutsTopologicalOneWay,
			Graphs,
			GraphsBasic,
			GraphsPathfinding,
			Misc,
			MiscThemes,
			MiscRotation,
			MiscGrouping,
			MiscDragDrop,
			MiscComplexShapes,
			MiscOwnerDraw,
			Networking,
			NetworkingReadyDiagram,
			NetworkingNetSample,
			Xml,
			Overview
		}

		enum StepIcon
		{
			BookOpen,
			BookClosed,
			Topic,
			TopicPro,
		}

		#region Toolbar operations

		/// <summary>
		/// Finds the clicked item by reference comparison, so at most one branch runs.
		/// UpdateToolbar runs afterwards for every click, including items no branch matches.
		/// </summary>
		private void _toolBar_ButtonClick(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == _toolBarZoomIn)
			{
				_diagramView.ZoomIn();
			}
			else if (e.ClickedItem == _toolBarZoomOut)
			{
				_diagramView.ZoomOut();
			}
			else if (e.ClickedItem == _toolBarNoZoom)
			{
				// A factor of 100 is the state in which UpdateToolbar disables this button.
				_diagramView.ZoomFactor = 100;
			}
            else if (e.ClickedItem == _toolBarMagnifier)
            {
                _diagramView.MagnifierEnabled =
                    !_diagramView.MagnifierEnabled;
            }
			else if ( e.ClickedItem == _toolBarNodes)
			{
				_diagramView.Behavior = Behavior.DrawNodes;
			}
			else if ( e.ClickedItem == _toolBarTables)
			{
				_diagramView.Behavior = Behavior.DrawTables;
			}
			else if ( e.ClickedItem == _toolBarControls)
			{
				_diagramView.Behavior = Behavior.DrawControls;
			}
			else if ( e.ClickedItem == _toolBarContainers)
			{
				_diagramView.Behavior = Behavior.DrawContainers;
			}
			else if (e.ClickedItem == _toolBarGrid )
			{
				// toggle the grid visibility
				_diagram.ShowGrid = !_diagram.ShowGrid;
			}
            else if (e.ClickedItem == _toolBarShadows)
            {
                // The flag is kept in a field and pushed to the diagram, and UpdateToolbar reads
                // the field rather than the diagram.
                _shadowEffects = !_shadowEffects;
                _diagram.EnableShadowEffects = _shadowEffects;
            }
            else if (e.ClickedItem == _toolBarEmboss)
            {
                _embossEffects = !_embossEffects;
                _diagram.EnableEmbossEffects = _embossEffects;
            }
            else if (e.ClickedItem == _toolBarGlass1)
            {
                // _glassEffects holds the active glass style: -1 for none, and 0, 1 or 2 for
                // Style1, Style2 or Style3. One shared glassEffect object is used for all three.
                // Clicking the active style removes it. Clicking another style only retypes it,
                // because Add runs only from state -1, so the object sits in NodeEffects at most
                // once. Example: from state 0, clicking Glass2 skips Add, sets Type to Style2 and
                // moves the state to 1.
                if (_glassEffects == 0)
                {
                    // turn off
                    _glassEffects = -1;
                    _diagram.NodeEffects.Remove(glassEffect);
                }
                else
                {
                    // turn on or change
                    if (_glassEffects == -1)
                    {
                        _diagram.NodeEffects.Add(glassEffect);
                    }
                    glassEffect.Type = GlassEffectType.Style1;
                    _glassEffects = 0;
                }
            }
            else if (e.ClickedItem == _toolBarGlass2)
            {
                // Same scheme as Glass1, keyed on state 1.
                if (_glassEffects == 1)
                {
                    // turn off
                    _glassEffects = -1;
                    _diagram.NodeEffects.Remove(glassEffect);
                }
                else
                {
                    // turn on or change
                    if (_glassEffects == -1)
                    {
                        _diagram.NodeEffects.Add(glassEffect);
                    }

                    glassEffect.Type = GlassEffectType.Style2;
                    _glassEffects = 1;
                }
            }
            else if (e.ClickedItem == _toolBarGlass3)
            {
                // Same scheme as Glass1, keyed on state 2.
                if (_glassEffects == 2)
                {
                    // turn off
                    _glassEffects = -1;
                    _diagram.NodeEffects.Remove(glassEffect);
                }
                else
                {
                    // turn on or change
                    if (_glassEffects == -1)
                    {
                        _diagram.NodeEffects.Add(glassEffect);
                    }

                    glassEffect.Type = GlassEffectType.Style3;
                    _glassEffects = 2;
                }
            }
            else if (e.ClickedItem == _toolBarAero)
            {
                // The aero effect is toggled independently of the glass state, so both can be in
                // NodeEffects at once.
                _aeroEffects = !_aeroEffects;
                if (_aeroEffects)
                    _diagram.NodeEffects.Add(aeroEffect);
                else
                    _diagram.NodeEffects.Remove(aeroEffect);
            }


			UpdateToolbar();
		}

		/// <summary>
		/// Each state is first reset and then set from the current view, so calling this repeatedly
		/// gives the same result. The zoom buttons are disabled at the bounds 1 and 1500: a factor
		/// of 1500 disables zoom in, and a factor of 1 or less disables zoom out.
		/// </summary>
		private void UpdateToolbar()
		{
			// change enabled states
			_toolBarZoomOut.Enabled = true;
			if (_diagramView.ZoomFactor <= 1)
			{
				_toolBarZoomOut.Enabled = false;
			}

			_toolBarZoomIn.Enabled = true;
			if (_diagramView.ZoomFactor >= 1500)
			{
				_toolBarZoomIn.Enabled = false;
			}

			_toolBarNoZoom.Enabled = true;
			if (_diagramView.ZoomFactor == 100)
			{
				_toolBarNoZoom.Enabled = false;
			}

			// change checked states
            _toolBarMagnifier.Checked = _diagramView.MagnifierEnabled;

			_toolBarNodes.Checked = false;
			if (_diagramView.Behavior == Behavior.DrawNodes)
			{
				_toolBarNodes.Checked = true;
			}

			_toolBarTables.Checked = false;
			if (_diagramView.Behavior == Behavior.DrawTables)
			{
				_toolBarTables.Checked = true;
			}

			_toolBarControls.Checked = false;
			if (_diagramView.Behavior == Behavior.DrawControls)
			{
				_toolBarControls.Checked = true;
			}

			_toolBarContainers.Checked = false;
			if (_diagramView.Behavior == Behavior.DrawContainers)
			{
				_toolBarContainers.Checked = true;
			}

			_toolBarGrid.Checked = false;
			if (_diagram.ShowGrid )
			{
				_toolBarGrid.Checked = true;
			}

			_toolBarShadows.Checked = false;
			if (_shadowEffects)
			{
				_toolBarShadows.Checked = true;
			}

			_toolBarEmboss.Checked = false;
			if (_embossEffects)
			{
				_toolBarEmboss.Checked = true;
			}

            // Exactly one glass button is checked for states 0 to 2, and none for -1.
            _toolBarGlass1.Checked = (_glassEffects == 0);
            _toolBarGlass2.Checked = (_glassEffects == 1);
            _toolBarGlass3.Checked = (_glassEffects == 2);
            _toolBarAero.Checked = (_aeroEffects);
        }

		/// <summary>
		/// Edits made in the property grid can change zoom, behavior or the grid, so the buttons
		/// are resynchronized.
		/// </summary>
		private void _propertyGridView_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			UpdateToolbar();
		}

		/// <summary>
		/// Same resynchronization for the second property grid.
		/// </summary>
		private void _propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			UpdateToolbar();
		}

		public string AppPath
		{
			get { return _appPath; }
		}

		/// <summary>
		/// Directory where the maps are located.
		/// </summary>
		string MapRoot
		{
			get
			{
				// The path is combined once and cached in mapRoot, so a later change to _appPath
				// is not reflected.
				if (mapRoot == null)
					mapRoot = System.IO.Path.Combine(_appPath, "Maps");
				return mapRoot;
			}
		}

		/// <summary>
		/// Directory where the Visio stencil files are located.
		/// </summary>
		string VisioStencilRoot
		{
			get
			{
				// Cached in the same way as MapRoot.
				if (visioStencilRoot == null)
					visioStencilRoot = System.IO.Path.Combine(_appPath, "VisioStencils");
				return visioStencilRoot;
			}
		}

		#endregion
		#region Menu events

		private void _menuItemImportXML_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog leaves the diagram untouched.
			if (_importFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// clear the diagram before loading
				_diagram.ClearAll();

				// The handler is attached once however often the user imports; the same holds for
				// SerializeTag on export.
				_diagram.DeserializeTag -= new EventHandler<SerializeTagEventArgs>(DeserializeTag);
				_diagram.DeserializeTag += new EventHandler<SerializeTagEventArgs>(DeserializeTag);
				// The handler is attached before loading so that it can process tags while items
				// are read.
				_diagramView.LoadFromXml(_importFileDialog.FileName);
			}
		}

		/// <summary>
		/// Unlike the XML import, this does not call ClearAll, so pages are imported into the
		/// diagram as it stands.
		/// </summary>
		private void _menuItemImportVisio_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openDialog = new OpenFileDialog();
			openDialog.Filter = "Visio files (*.vdx)|*.vdx|All files|*.*||";

			if (openDialog.ShowDialog(this) == DialogResult.OK)
			{
				VisioImporter importer = new VisioImporter();
				importer.ImportAllPages(openDialog.FileName, _diagram);		
			}
		}

		private void _menuItemExportXML_Click(object sender, System.EventArgs e)
		{
			if (_exportFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// save the diagram of the diagram
				_diagram.SerializeTag -= new EventHandler<SerializeTagEventArgs>(SerializeTag);
				// The handler is attached before saving so that tags are written with the items.
				_diagram.SerializeTag += new EventHandler<SerializeTagEventArgs>(SerializeTag);
				_diagramView.SaveToXml(_exportFileDialog.FileName);
			}
		}

		/// <summary>
		/// Each export handler creates a new exporter per call and writes only when the user
		/// confirms the dialog.
		/// </summary>
		private void _menuItemExportVisio_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.Filter = "Visio files (*.vdx)|*.vdx|All files|*.*||";

			if (saveDialog.ShowDialog(this) == DialogResult.OK)
			{
				VisioExporter exporter = new VisioExporter();
				exporter.Export(_diagram, saveDialog.FileName);
			}
		}

		private void _menuItemExportSVG_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.Filter = "SVG Files|*.svg|All files|*.*||";

			if (saveDialog.ShowDialog(this) == DialogResult.OK)
			{
				SvgExporter exporter = new SvgExporter();
				exporter.Export(_diagram, saveDialog.FileName);
			}
		}

		private void _menuItemExportPDF_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.Filter = "PDF Files|*.pdf|All files|*.*||";

			if (saveDialog.ShowDialog(this) == DialogResult.OK)
			{
				PdfExporter exporter = new PdfExporter();
				exporter.Export(_diagram, saveDialog.FileName);
			}
		}

		#endregion

		#region Steps and Code Tabs
		
		private void _tab_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 shows the diagram panel and index 1 the code panel; any other index hides
			// both.
			_panelDiagram.Visible = (_tab.SelectedIndex == 0);
			_panelCode.Visible = (_tab.SelectedIndex == 1);
		}

		private Step CurrentStep
		{
			get
			{
				// Requires a selected node whose Tag is a Step; otherwise the cast or the access
				// fails.
				return (Step)_stepsList.SelectedNode.Tag;
			}
		}

		private CodeLanguage CurrentLanguage
		{
			get
			{
				// An index of -1 (nothing selected) also falls through to VisualBasic.
				if (_languageCombo.SelectedIndex == 0)
				{
					return CodeLanguage.CSharp;
				}
				else
				{
					return CodeLanguage.VisualBasic;
				}
			}
		}

		/// <summary>
		/// Builds, compiles and runs the selected sample as a form. Type blocks and then method
		/// blocks are cut out of the sample text. The statements left over become the body of the
		/// constructor of class S.C, which derives from Form. The compiled assembly is cached under
		/// the source id, so later calls only instantiate the class.
		/// </summary>
		private void ShowSample()
		{
			string id = GetSourceCodeId();
			bool isCSharp = (CurrentLanguage == CodeLanguage.CSharp);

			// A cache miss triggers the build. If compilation fails, the method returns before
			// storing anything, so the next call tries again.
			Assembly sampleCodeAssembly = _sampleCodeAssemblies[id] as Assembly;
			if (sampleCodeAssembly == null)
			{
				string code = GetSampleCode();

				// C# keywords are lowercase and VB keywords capitalized, matching how each
				// language's sample code writes them.
				string privateModificator = isCSharp ? "private" : "Private";
				string publicModificator = isCSharp ? "public" : "Public";
				string classWord = isCSharp ? "class" : "Class";

				// dig types
				
				StringCollection types = new StringCollection();

				// First pass, type extraction: searches for "public", falls back to "private", and
				// finally to a bare class keyword. Each found block is removed from code.
				int i = 0;

				while (true)
				{
					string modificator = publicModificator;
					int cur = code.IndexOf(modificator, i);
					if (cur == -1)
					{
						modificator = privateModificator;
						cur = code.IndexOf(modificator, i);
					}

					bool classFound = false;
					if (cur == -1)
					{
						classFound = true;
						modificator = classWord;
						cur = code.IndexOf(modificator, i);
					}

					if (cur == -1)
					{
						break;
					}

					// The text from after the keyword up to the next "\r" decides the case. A
					// public or private line without " class " is a member and is skipped. A bare
					// keyword with nothing after it on the line is also skipped. With no "\r"
					// after the match, the block is taken as a type. Example: "public class
					// Node\r\n" gives " class Node", which is extracted.
					int end = code.IndexOf("\r", cur);
					if (end != -1)
					{
						string lineText = code.Substring(cur + modificator.Length, end - (cur + modificator.Length));
						if (!classFound && lineText.IndexOf(" " + classWord + " ") == -1)
						{
							i = cur + 1;
							continue;
						}
						else
						{
							if (lineText.Length == 0)
							{
								i = cur + 1;
								continue;
							}
						}
					}

					if (isCSharp)
					{
						// find class end
						int start = code.IndexOf("{", cur);
						if (start == -1)
						{
							break;
						}
						// Counts braces from the first "{" after the match; the counter returns to
						// 0 at the matching close. Example: "{ a { b } }" counts 1, 2, 1, 0 at the
						// last brace. If the braces never balance, finish stays 0 and scanning
						// stops.
						int counter = 1;
						int finish = 0;
						for (int z = start + 1; z < code.Length; z++)
						{
							if (code[z] == '{')
							{
								counter++;
							}
							if (code[z] == '}')
							{
								counter--;
							}
							if (counter == 0)
							{
								finish = z;
								break;
							}
						}
						if (finish == 0)
						{
							break;
						}

						// Cutting the block out of code keeps later searches from finding it
						// again, and i stays put because the following text shifts into place.
						string type = code.Substring(cur, finish - cur + 1);
						code = code.Substring(0, cur) +
							code.Substring(finish + 1);

						types.Add(type);
					}
					else
					{
						int finish = code.IndexOf("End " + classWord, cur);
						if (finish == -1)
						{
							break;
						}

						// 9 is the length of "End Class", so the terminator is included in the
						// block and removed with it.
						string type = code.Substring(cur, finish - cur + 9);
						code = code.Substring(0, cur) +
							code.Substring(finish + 9);

						types.Add(type);
					}

				}

				// dig methods

				StringCollection methods = new StringCollection();

				// Second pass, member extraction: with types already removed, the remaining public
				// or private lines are members. Private is searched first. Any line containing "
				// class " is skipped.
				i = 0;

				while (true)
				{
					string modificator = privateModificator;
					int cur = code.IndexOf(modificator, i);
					if (cur == -1)
					{
						modificator = publicModificator;
						cur = code.IndexOf(modificator, i);
					}

					if (cur == -1)
					{
						break;
					}


					int end = code.IndexOf("\r", cur);
					if (end != -1)
					{
						string lineText = code.Substring(cur + modificator.Length, end - (cur + modificator.Length));
						if (lineText.IndexOf(" " + classWord + " ") != -1)
						{
							i = cur + 1;
							continue;
						}
					}

					if (isCSharp)
					{
						// find method end
						int start = code.IndexOf("{", cur);
						if (start == -1)
						{
							break;
						}
						int counter = 1;
						int finish = 0;
						for (int z = start + 1; z < code.Length; z++)
						{
							if (code[z] == '{')
							{
								counter++;
							}
							if (code[z] == '}')
							{
								counter--;
							}
							if (counter == 0)
							{
								finish = z;
								break;
							}
						}
						if (finish == 0)
						{
							break;
						}

						string method = code.Substring(cur, finish - cur + 1);
						code = code.Substring(0, cur) +
							code.Substring(finish + 1);
						methods.Add(method);
					}
					else
					{
						// The method ends at the first "End Sub" after the match; 7 is the length
						// of that text.
						int finish = code.IndexOf("End Sub", cur);
						if (finish == -1)
						{
							break;
						}

						string method = code.Substring(cur, finish - cur + 7);
						code = code.Substring(0, cur) +
							code.Substring(finish + 7);
						methods.Add(method);
					}

				}

				CodeDomProvider provider = null;
				if (CurrentLanguage == CodeLanguage.CSharp)
				{
					provider = new CSharpCodeProvider();
				}
				else
				{
					provider = new VBCodeProvider();
				}

				// The namespace "S" and class "C" must match the later GetType("S.C") lookup.
				CodeNamespace ns = new CodeNamespace("S");
				ns.Imports.Add(new CodeNamespaceImport("System"));
				ns.Imports.Add(new CodeNamespaceImport("System.Collections"));
				ns.Imports.Add(new CodeNamespaceImport("System.Drawing"));
				ns.Imports.Add(new CodeNamespaceImport("System.Xml"));
				ns.Imports.Add(new CodeNamespaceImport("System.Windows.Forms"));
				ns.Imports.Add(new CodeNamespaceImport("MindFusion.Diagramming"));
				ns.Imports.Add(new CodeNamespaceImport("MindFusion.Diagramming.Components"));
				ns.Imports.Add(new CodeNamespaceImport("MindFusion.Diagramming.Layout"));
				ns.Imports.Add(new CodeNamespaceImport("MindFusion.Diagramming.WinForms"));

				CodeTypeDeclaration class1 = new CodeTypeDeclaration("C");
				class1.BaseTypes.Add(typeof(Form));
				class1.IsClass = true;

				// The generated constructor creates the diagram and view, docks the view to fill
				// the form, sets the start position and title, and hides the form from the
				// taskbar.
				CodeConstructor c = new CodeConstructor();
				c.Attributes = MemberAttributes.Public;

				// init nodes and links
				c.Statements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "diagram"),
					new CodeObjectCreateExpression("Diagram")));
				c.Statements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "diagramView"),
					new CodeObjectCreateExpression("DiagramView")));
				c.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression("diagramView"), "Diagram"),
					new CodeVariableReferenceExpression("diagram")));
				c.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression("diagramView"), "Dock"),
					new CodeFieldReferenceExpression(new CodeTypeReferenceExpression("DockStyle"), "Fill")));
				c.Statements.Add(new CodeMethodInvokeExpression(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Controls"),
					"Add", new CodeVariableReferenceExpression("diagramView")));
				c.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "StartPosition"),
					new CodeFieldReferenceExpression(new CodeTypeReferenceExpression("FormStartPosition"), "CenterParent")));
				c.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Text"),
					new CodePrimitiveExpression(_stepsList.SelectedNode.Text)));
				c.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "ShowInTaskbar"),
					new CodePrimitiveExpression(false)));

				// Tag is assigned twice, so after construction it holds the string "People.xml".
				c.Statements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "dummy"), new CodePrimitiveExpression(0)));
				c.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Tag"), new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "dummy")));
                c.Statements.Add(new CodeVariableDeclarationStatement("String", "path", new CodePrimitiveExpression("People.xml")));
                c.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Tag"),
					new CodeVariableReferenceExpression("path")));


				// "Ins" is a text marker: after generation the sample's remaining statements are
				// inserted right after it, so they run after the setup above.
				c.Statements.Add(new CodeCommentStatement("Ins"));

				class1.Members.Add(c);

				// var declarations
				class1.Comments.Add(new CodeCommentStatement("Types"));
				// The "Types" comment sits on the class, so types inserted there land before class
				// C in the namespace. The "Members" comment sits on the dummy field, so methods
				// inserted there become members of C.
				CodeMemberField x1 = new CodeMemberField("MindFusion.Diagramming.Diagram", "diagram");
				class1.Members.Add(x1);
				CodeMemberField x2 = new CodeMemberField("MindFusion.Diagramming.WinForms.DiagramView", "diagramView");
				class1.Members.Add(x2);
				CodeMemberField x5 = new CodeMemberField(typeof(int), "dummy");
				x5.Comments.Add(new CodeCommentStatement("Members"));
				class1.Members.Add(x5);

				ns.Types.Add(class1);

				CodeGeneratorOptions options = new CodeGeneratorOptions();
				StringBuilder temp = new StringBuilder();
				StringWriter sw = new StringWriter(temp);
				provider.GenerateCodeFromNamespace(ns, sw, options);

				// Each insert goes at the marker index plus the marker's length (3, 7 or 5),
				// starting on a new line. Every index is searched again after the previous
				// insertion has shifted the text. All items of one kind go to the same index, so
				// they end up in reverse order.
				int index = temp.ToString().IndexOf("Ins");
				temp.Insert(index + 3, "\r\n" + code);

				index = temp.ToString().IndexOf("Members");
				foreach (string method in methods)
				{
					temp.Insert(index + 7, "\r\n" + method);
				}

				index = temp.ToString().IndexOf("Types");
				foreach (string type in types)
				{
					temp.Insert(index + 5, "\r\n" + type);
				}

				string str = temp.ToString();

				// The source is compiled in memory as a library against the framework and
				// diagramming assemblies.
				CompilerParameters p = new CompilerParameters();

				p.CompilerOptions = "/target:library";
				p.GenerateExecutable = false;
				p.GenerateInMemory = true;
				p.IncludeDebugInformation = false;
				p.WarningLevel = 4;
				p.TreatWarningsAsErrors = false;
				// Named in their own case for Mono, whose compiler looks them up on a case-sensitive file system.
				p.ReferencedAssemblies.Add("System.dll");
				p.ReferencedAssemblies.Add("System.Xml.dll");
				p.ReferencedAssemblies.Add("System.Drawing.dll");
				p.ReferencedAssemblies.Add("System.Windows.Forms.dll");
				p.ReferencedAssemblies.Add("MindFusion.Common.dll");
				p.ReferencedAssemblies.Add("MindFusion.Diagramming.dll");
				p.ReferencedAssemblies.Add("MindFusion.Diagramming.WinForms.dll");

				CompilerResults results = provider.CompileAssemblyFromSource(p, new[] { str });

				// Only the first non-warning error is shown, and the method returns without
				// showing the sample.
				if (results.Errors.HasErrors)
				{
					foreach (CompilerError error in results.Errors)
					{
						if (!error.IsWarning)
						{
							System.Windows.Forms.MessageBox.Show(error.ErrorText);
							break;
						}
					}
					return;
				}

				sampleCodeAssembly = results.CompiledAssembly;

				_sampleCodeAssemblies[GetSourceCodeId()] = sampleCodeAssembly;
			}

			// The form is created through its parameterless constructor, shown modally at 640 by
			// 480 pixels, and disposed after it closes.
			Type sampleType = sampleCodeAssembly.GetType("S.C");
			ConstructorInfo cInfo = sampleType.GetConstructor(Type.EmptyTypes);
			Form customerInfo = cInfo.Invoke(new object[] { }) as Form;
			customerInfo.Size = new Size(640, 480);
			customerInfo.Icon = this.Icon;
			customerInfo.ShowDialog(this);
			customerInfo.Dispose();
		}

		/// <summary>
		/// Does nothing if Maps already exists. Otherwise it walks each ancestor of the application
		/// folder, nearest first, looking for Redistributable\Maps. Only top-level files are
		/// copied, overwriting existing ones. If no source is found, no folder is created, so the
		/// search repeats on the next call.
		/// </summary>
		private void CopyMaps()
		{
			string destinationFolder = MapRoot;

			if ( System.IO.Directory.Exists(destinationFolder) )
				return;

			string sourceFolder = null;
			for ( DirectoryInfo parent = new DirectoryInfo(destinationFolder).Parent;
					parent != null; parent = parent.Parent )
			{
				string s = System.IO.Path.Combine(parent.FullName, @"Redistributable\Maps");
				if (System.IO.Directory.Exists(s))
				{
					sourceFolder = s;
					break;
				}
			}

			if ( sourceFolder != null )
			{
				DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceFolder);
				System.IO.Directory.CreateDirectory(destinationFolder);
				foreach( FileInfo f in sourceDirInfo.GetFiles() )
				{
					f.CopyTo(System.IO.Path.Combine(destinationFolder, f.Name), true);
				}
			}
		}

		private void CopyVisioStencils()
		{
			// Follows the same steps as CopyMaps, with the VisioStencils folders.
			string destinationFolder = VisioStencilRoot;

			if (System.IO.Directory.Exists(destinationFolder))
				return;

			string sourceFolder = null;
			for (DirectoryInfo parent = new DirectoryInfo(destinationFolder).Parent;
					parent != null; parent = parent.Parent)
			{
				string s = System.IO.Path.Combine(parent.FullName, @"Redistributable\VisioStencils");
				if (System.IO.Directory.Exists(s))
				{
					sourceFolder = s;
					break;
				}
			}

			if (sourceFolder != null)
			{
				DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceFolder);
				System.IO.Directory.CreateDirectory(destinationFolder);
				foreach (FileInfo f in sourceDirInfo.GetFiles())
				{
					f.CopyTo(System.IO.Path.Combine(destinationFolder, f.Name), true);
				}

			}
		}

		#endregion
	}
}
