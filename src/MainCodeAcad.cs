/*
 * Runs the AutoCAD side of the random block insert. ReadAutoCADBlockNames fills the shared
 * mInsertItems map from the drawing's block table. InsertBlocks then keeps dragging a randomly
 * chosen, scaled and rotated block reference into model space. InsertBlocks relies on mInsertNames
 * and the scale and rotation fields already holding validated values, which
 * CommonInsertBlocksButton_Click sets, and it calls InsertCommon itself to rebuild the orthogonal
 * angle list. All inserts of one run share a single transaction, committed when the loop ends.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Windows.Forms;

namespace AlviVex
{
    public class MainCodeAcad : MainCodeCommon
    {
        /// <summary>
        /// Drawing whose block table ReadAutoCADBlockNames reads; InsertBlocks uses the active
        /// document instead.
        /// </summary>
        Document mDoc;


        public MainCodeAcad(Document acDoc, MainFormAcad theForm)
        {
            mDoc = acDoc;
            mForm = theForm;
        }


        /// <summary>
        /// Replaces mInsertItems with one entry per named block definition, skipping layouts and
        /// anonymous blocks whose names start with '*'. A name already in the map is reported in a
        /// message box, and the first entry is kept.
        /// </summary>
        public void ReadAutoCADBlockNames()
        {
            mInsertItems = new System.Collections.Generic.Dictionary<string, InsertItem>();
            Database db = mDoc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                foreach (ObjectId btrId in blockTable)
                {
                    BlockTableRecord btr = (BlockTableRecord)tr.GetObject(btrId, OpenMode.ForRead);
                    if (btr != null)
                    {
                        if (!btr.IsLayout && btr.Name[0] != '*')
                        {
                            if (!mInsertItems.ContainsKey(btr.Name))
                            {
                                mInsertItems.Add(btr.Name, new InsertItem(btr.Name));
                            }
                            else
                            {
                                MessageBox.Show("Duplicate Block Name: " + btr.Name);
                            }
                        }
                    }
                }
                tr.Commit();
            }
        }


        /// <summary>
        /// Each pass picks a name by uniform random index into mInsertNames, so a name listed twice
        /// is picked twice as often; three names give indexes 0 to 2.
        /// </summary>
        public void InsertBlocks()
        {
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor ed = acDoc.Editor;
            InsertCommon();
            using (Transaction tr = acDoc.TransactionManager.StartTransaction())
            {
                PromptResult pr;
                System.Random random = new System.Random();
                do
                {
                    int index = random.Next(mInsertNames.Count);
                    string name = mInsertNames[index];
                    BlockTable bt = (BlockTable)tr.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
                    // A missing name ends the whole loop, not just this pass; blocks placed
                    // earlier in the run are still committed below.
                    if (!bt.Has(name))
                    {
                        ed.WriteMessage("\nBlock not found.");
                        break;
                    }
                    ObjectId btrid = bt[name];
                    // The reference starts at the origin; the jig moves it to where the user drags
                    // it.
                    BlockReference br = new BlockReference(new Point3d(0, 0, 0), btrid);
                    if (mRotationRandom)
                    {
                        // Picks from mOrthoAngles as built by InsertCommon: horizontal alone gives
                        // 0 or 180, vertical alone 90 or 270, and both give any of the four.
                        if (mVertical || mHorizontal)
                        {
                            System.Random orthoRandom = new System.Random();
                            int index2 = orthoRandom.Next(mOrthoAngles.Count);
                            br.Rotation = Utils.DtoR(mOrthoAngles[index2]);
                        }
                        else
                        {
                            // Free rotation over a full turn: NextDouble lies in [0, 1), so 0.25
                            // gives π/2 radians.
                            double rotationX = random.NextDouble();
                            br.Rotation = 2.0 * Math.PI * rotationX;
                        }
                    }
                    else
                    {
                        // The fixed rotation goes through Utils.DtoR, the same as the orthogonal
                        // angles.
                        br.Rotation = Utils.DtoR(mRotation);
                    }
                    double scale = mScale;
                    if (mScaleRandom)
                    {
                        double scaleX = random.NextDouble();
                        // Linear pick within the range: with min 0.5, max 1.0 and NextDouble 0.4,
                        // scale = 0.5 + 0.5 × 0.4 = 0.7.
                        double scaleOffset = (mScaleMax - mScaleMin) * scaleX;
                        scale = mScaleMin + scaleOffset;
                    }
                    // One factor for X, Y and Z keeps the block's proportions.
                    br.ScaleFactors = new Scale3d(scale);
                    BlockInsertJig jig = new BlockInsertJig(br);
                    pr = ed.Drag(jig);
                    if (pr.Status == PromptStatus.OK)
                    {
                        // Only a completed drag adds the entity to model space. The flush draws it
                        // before the next drag starts.
                        BlockTableRecord record = ((BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false));
                        record.AppendEntity(jig.GetEntity());
                        tr.AddNewlyCreatedDBObject(jig.GetEntity(), true);
                        acDoc.TransactionManager.QueueForGraphicsFlush();
                    }
                }
                while (pr.Status == PromptStatus.OK);

                // Any status other than OK ends the loop; committing keeps every block placed
                // during this run.
                tr.Commit();
            }
        }
    }
}
