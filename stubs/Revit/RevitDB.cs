// Stand-in for the Revit API (Autodesk.Revit.DB), the CAD host that loads this add-in.
// Revit can't run here and is not rebuilt: these are only the members that the add-in's code calls,
// with plain behaviour, so that the commands can run in a test or in examples/RevitHost.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public override string ToString()
        {
            return IntegerValue.ToString();
        }
    }

    public class Element
    {
        public ElementId Id { get; set; }
    }

    public class FamilySymbol : Element
    {
    }

    public class Dimension : Element
    {
    }

    public class IndependentTag : Element
    {
    }

    public class XYZ
    {
    }

    public class Plane
    {
    }

    public abstract class Curve
    {
    }

    public class ElementSet
    {
    }

    public class Document
    {
        /// <summary>
        /// True while a transaction is open on the document.
        /// </summary>
        public bool IsModifiable { get; internal set; }
    }

    /// <summary>
    /// A transaction starts, commits or rolls back once; a second one cannot start while one is open.
    /// </summary>
    public class Transaction : IDisposable
    {
        private readonly Document _document;
        private bool _started;
        private bool _ended;

        public Transaction(Document document, string name)
        {
            _document = document;
        }

        public void Start()
        {
            if (_started || _document.IsModifiable)
            {
                throw new InvalidOperationException("Starting a new transaction is not permitted: another transaction is already open on the document.");
            }
            _started = true;
            _document.IsModifiable = true;
        }

        public void Commit()
        {
            End();
        }

        public void RollBack()
        {
            End();
        }

        public bool HasStarted()
        {
            return _started;
        }

        public bool HasEnded()
        {
            return _ended;
        }

        private void End()
        {
            if (!_started || _ended)
            {
                throw new InvalidOperationException("The transaction is not open.");
            }
            _ended = true;
            _document.IsModifiable = false;
        }

        public void Dispose()
        {
            if (_started && !_ended)
            {
                RollBack();
            }
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood
    }
}
