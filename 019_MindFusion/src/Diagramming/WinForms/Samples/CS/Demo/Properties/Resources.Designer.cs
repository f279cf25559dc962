namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Този клас беше автоматично генериран от клас за изграждане на StronglyTypedResourceBuilder
    // клас чрез инструмент като ResGen или Visual Studio.
    // За да добавите или премахнете член, редактирайте вашия .ресх файл след това препегенерирайте този клас
    // с ключа /str или препостройте вашия VS проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MindFusion.Diagramming.WinForms.Samples.CS.Demo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

		internal static System.Drawing.Bitmap _1
		{
			get
			{
				object obj = ResourceManager.GetObject("_1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap _2
		{
			get
			{
				object obj = ResourceManager.GetObject("_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap _3
		{
			get
			{
				object obj = ResourceManager.GetObject("_3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap _4
		{
			get
			{
				object obj = ResourceManager.GetObject("_4", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Backward
		{
			get
			{
				object obj = ResourceManager.GetObject("Backward", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static byte[] branch2
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("branch2", resourceCulture)));
			}
		}

		internal static byte[] branch3
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("branch3", resourceCulture)));
			}
		}

		internal static byte[] branch4
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("branch4", resourceCulture)));
			}
		}

		internal static byte[] branch5
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("branch5", resourceCulture)));
			}
		}

		internal static byte[] complex_merge
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("complex_merge", resourceCulture)));
			}
		}

		internal static byte[] complex1
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("complex1", resourceCulture)));
			}
		}

		internal static byte[] dirk
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("dirk", resourceCulture)));
			}
		}

		internal static byte[] dlayer_branch
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("dlayer_branch", resourceCulture)));
			}
		}

		internal static System.Drawing.Bitmap E1
		{
			get
			{
				object obj = ResourceManager.GetObject("E1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap E2
		{
			get
			{
				object obj = ResourceManager.GetObject("E2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap E3
		{
			get
			{
				object obj = ResourceManager.GetObject("E3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap E4
		{
			get
			{
				object obj = ResourceManager.GetObject("E4", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap E5
		{
			get
			{
				object obj = ResourceManager.GetObject("E5", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap E6
		{
			get
			{
				object obj = ResourceManager.GetObject("E6", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap E7
		{
			get
			{
				object obj = ResourceManager.GetObject("E7", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap E8
		{
			get
			{
				object obj = ResourceManager.GetObject("E8", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static byte[] embedded_branching
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("embedded_branching", resourceCulture)));
			}
		}

		internal static byte[] embedded_loop
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("embedded_loop", resourceCulture)));
			}
		}

		internal static System.Drawing.Bitmap Forward
		{
			get
			{
				object obj = ResourceManager.GetObject("Forward", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static byte[] loop_in_branch
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("loop_in_branch", resourceCulture)));
			}
		}

		internal static byte[] loop_over_branch
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("loop_over_branch", resourceCulture)));
			}
		}

		internal static byte[] merge2_sequences
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("merge2_sequences", resourceCulture)));
			}
		}

		internal static System.Drawing.Bitmap MindFusion_Diagramming
		{
			get
			{
				object obj = ResourceManager.GetObject("MindFusion_Diagramming", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static byte[] mixed_branching
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("mixed_branching", resourceCulture)));
			}
		}

		internal static byte[] no_start
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("no_start", resourceCulture)));
			}
		}

		internal static byte[] quinlan
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("quinlan", resourceCulture)));
			}
		}

		internal static byte[] requires_sort
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("requires_sort", resourceCulture)));
			}
		}

		internal static byte[] seq_branches
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("seq_branches", resourceCulture)));
			}
		}

		internal static byte[] seq_branches_intrnode
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("seq_branches_intrnode", resourceCulture)));
			}
		}

		internal static byte[] sequence
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("sequence", resourceCulture)));
			}
		}

		internal static byte[] simple
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("simple", resourceCulture)));
			}
		}

		internal static byte[] simple_loop
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("simple_loop", resourceCulture)));
			}
		}

		internal static string ThemeAqua
		{
			get
			{
				return ResourceManager.GetString("ThemeAqua", resourceCulture);
			}
		}

		internal static string ThemeEmerald
		{
			get
			{
				return ResourceManager.GetString("ThemeEmerald", resourceCulture);
			}
		}

		internal static string ThemeRuby
		{
			get
			{
				return ResourceManager.GetString("ThemeRuby", resourceCulture);
			}
		}

		internal static string ThemeSlate
		{
			get
			{
				return ResourceManager.GetString("ThemeSlate", resourceCulture);
			}
		}

		internal static string ThemeVista
		{
			get
			{
				return ResourceManager.GetString("ThemeVista", resourceCulture);
			}
		}

		internal static byte[] tree
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("tree", resourceCulture)));
			}
		}

		internal static byte[] workflow
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("workflow", resourceCulture)));
			}
		}

		internal static byte[] workflow2
		{
			get
			{
				return ((byte[])(ResourceManager.GetObject("workflow2", resourceCulture)));
			}
		}
	}
}
