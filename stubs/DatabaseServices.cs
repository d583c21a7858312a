/*
 * A plain stand-in for AutoCAD's drawing database: a block table holding the model space and
 * paper space layouts and the drawing's block definitions, block references, and transactions
 * that hand out the objects. Objects are changed in place, so what a transaction appends stays
 * in the drawing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead,
        ForWrite
    }

    public struct ObjectId
    {
        internal DBObject mObject;

        internal ObjectId(DBObject dbObject)
        {
            mObject = dbObject;
        }
    }

    public abstract class DBObject
    {
        public ObjectId ObjectId
        {
            get { return new ObjectId(this); }
        }
    }

    public abstract class Entity : DBObject
    {
    }

    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
            ScaleFactors = new Scale3d(1.0);
        }

        public ObjectId BlockTableRecord { get; }
        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public Scale3d ScaleFactors { get; set; }
    }

    public class BlockTableRecord : DBObject
    {
        public const string ModelSpace = "*Model_Space";
        internal readonly List<Entity> mEntities = new List<Entity>();

        internal BlockTableRecord(string name, bool isLayout)
        {
            Name = name;
            IsLayout = isLayout;
        }

        public string Name { get; }
        public bool IsLayout { get; }

        public ObjectId AppendEntity(Entity entity)
        {
            mEntities.Add(entity);
            return entity.ObjectId;
        }
    }

    public class BlockTable : DBObject, IEnumerable<ObjectId>
    {
        internal readonly List<BlockTableRecord> mRecords = new List<BlockTableRecord>();

        /// <summary>
        /// Block names are compared without regard to case.
        /// </summary>
        public bool Has(string name)
        {
            return mRecords.Any(r => r.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public ObjectId this[string name]
        {
            get
            {
                BlockTableRecord record = mRecords.FirstOrDefault(r => r.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (record == null)
                {
                    throw new KeyNotFoundException("No block named " + name);
                }
                return record.ObjectId;
            }
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return mRecords.Select(r => r.ObjectId).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Database
    {
        internal readonly BlockTable mBlockTable = new BlockTable();

        public Database()
        {
            mBlockTable.mRecords.Add(new BlockTableRecord(BlockTableRecord.ModelSpace, true));
            mBlockTable.mRecords.Add(new BlockTableRecord("*Paper_Space", true));
            TransactionManager = new TransactionManager();
        }

        public ObjectId BlockTableId
        {
            get { return mBlockTable.ObjectId; }
        }

        public TransactionManager TransactionManager { get; }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction()
        {
            return new Transaction();
        }

        /// <summary>
        /// Nothing is drawn in the stand-in, so there is no graphics to flush.
        /// </summary>
        public void QueueForGraphicsFlush()
        {
        }
    }

    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return id.mObject;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            return id.mObject;
        }

        /// <summary>
        /// Appending already put the object in the drawing; nothing is left to add or commit.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }
}
