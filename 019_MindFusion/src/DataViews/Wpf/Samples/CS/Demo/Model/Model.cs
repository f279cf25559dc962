// The demo's model classes, missing from the first commit: plain items that the project view model
// keeps in the four collections handed to CreateViewModel. It reads and writes them by these
// property names.
using System;

namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
    /// <summary>An activity of the project; Parent is the task it belongs to, or null.</summary>
    public class Task
    {
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public double Progress { get; set; }
        public Task Parent { get; set; }
    }

    /// <summary>A dependency between two tasks; Type is the dependency type's name.</summary>
    public class Link
    {
        public Task From { get; set; }
        public Task To { get; set; }
        public string Type { get; set; }
    }

    /// <summary>A resource of the project.</summary>
    public class Asset
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    /// <summary>An asset allocated to a task.</summary>
    public class Allocation
    {
        public Asset Asset { get; set; }
        public Task Task { get; set; }
    }
}
