/*
 * Drags a block reference: the sampler asks for the insertion point, and the update moves the
 * reference there.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace AlviVex
{
    /// <summary>
    /// Sampler stores each point the user picks, and Update moves the block reference there. The
    /// constructor hands the reference to EntityJig, which exposes it as Entity.
    /// </summary>
    public class BlockInsertJig : EntityJig
    {
        private Point3d mPosition;

        public BlockInsertJig(BlockReference blockReference) : base(blockReference)
        {
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            PromptPointResult result = prompts.AcquirePoint(new JigPromptPointOptions("\nSpecify insertion point: "));
            // Any result other than OK returns Cancel, which ends the drag. mPosition then keeps
            // the last point that was sampled.
            if (result.Status != PromptStatus.OK)
            {
                return SamplerStatus.Cancel;
            }
            mPosition = result.Value;
            return SamplerStatus.OK;
        }

        /// <summary>
        /// Copies the last sampled point onto the reference and reports the update as done.
        /// </summary>
        protected override bool Update()
        {
            ((BlockReference)Entity).Position = mPosition;
            return true;
        }

        /// <summary>
        /// Entity is protected on EntityJig, so this hands the dragged reference to code outside
        /// the jig.
        /// </summary>
        public Entity GetEntity()
        {
            return Entity;
        }
    }
}
