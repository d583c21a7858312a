/*
 * A plain stand-in for AutoCAD's editor: messages go to the command line, which is standard
 * output, and a drag asks the jig for one point read from standard input as x,y or x,y,z. An
 * empty line or the end of input cancels.
 */
using System;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// Editor.Drag calls Sampler once and then Update once, ignoring what Update returns and
    /// treating NoChange as OK, whereas AutoCAD's Drag keeps sampling and updating as the cursor
    /// moves until the user picks a point or cancels.
    /// </summary>
    public enum PromptStatus
    {
        OK,
        Cancel
    }

    public enum SamplerStatus
    {
        OK,
        NoChange,
        Cancel
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status)
        {
            Status = status;
        }

        public PromptStatus Status { get; }
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value) : base(status)
        {
            Value = value;
        }

        public Point3d Value { get; }
    }

    public class JigPromptPointOptions
    {
        public JigPromptPointOptions(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public class JigPrompts
    {
        public PromptPointResult AcquirePoint(JigPromptPointOptions options)
        {
            while (true)
            {
                Console.Write(options.Message);
                string line = Console.In.ReadLine();
                if (string.IsNullOrWhiteSpace(line))
                {
                    return new PromptPointResult(PromptStatus.Cancel, new Point3d());
                }
                string[] parts = line.Split(',');
                double[] values = new double[3];
                bool valid = parts.Length == 2 || parts.Length == 3;
                for (int i = 0; valid && i < parts.Length; i++)
                {
                    valid = double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]);
                }
                if (valid)
                {
                    return new PromptPointResult(PromptStatus.OK, new Point3d(values[0], values[1], values[2]));
                }
                Console.WriteLine("Invalid point.");
            }
        }
    }

    public abstract class Jig
    {
        protected internal abstract SamplerStatus Sampler(JigPrompts prompts);
        protected internal abstract bool Update();
    }

    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity)
        {
            Entity = entity;
        }

        protected Entity Entity { get; }
    }

    public class Editor
    {
        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        public PromptResult Drag(Jig jig)
        {
            if (jig.Sampler(new JigPrompts()) == SamplerStatus.Cancel)
            {
                return new PromptResult(PromptStatus.Cancel);
            }
            jig.Update();
            return new PromptResult(PromptStatus.OK);
        }
    }
}
