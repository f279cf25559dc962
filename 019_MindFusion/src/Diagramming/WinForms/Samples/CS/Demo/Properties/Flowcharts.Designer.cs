namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Този клас беше автоматично генериран от клас за изграждане на StronglyTypedResourceBuilder
    // клас чрез инструмент като ResGen или Visual Studio.
    // За да добавите или премахнете член, редактирайте вашия . резх файл след това прегенерирайте този клас
    // с ключа /str или препостройте вашия VS проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Flowcharts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Flowcharts() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MindFusion.Diagramming.WinForms.Samples.CS.Demo.Properties.Flowcharts", typeof(Flowcharts).Assembly);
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
