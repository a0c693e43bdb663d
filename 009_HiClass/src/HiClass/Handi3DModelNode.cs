/*
 * Wraps one node of a U3D scene as an element of a bindable tree whose checkbox state mirrors the
 * node's visibility. After Children is filled, Initialize links each child back to its parent down
 * the whole tree. Setting IsChecked changes visibility on the node and its subtree, raises
 * PropertyChanged for each node touched, and redraws the canvas once, from the node where the
 * change started.
 */
using U3DViewer;
using HiClass3DSDK;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Media3D;

namespace HiClass
{
    public class Handi3DModelNode : INotifyPropertyChanged
    {
        Handi3DModelNode m_parent = null;
        HandiU3DCanvas m_u3dCanvas = null;
        CU3DNodeWrap m_u3dNode = null;

        /// <summary>
        /// An empty name becomes "node" so the tree never shows a blank label; a null name is kept
        /// as null, since it does not equal "".
        /// </summary>
        public Handi3DModelNode(string p_strName, CU3DNodeWrap p_u3dNode, HandiU3DCanvas p_u3dCanvas)
        {
            Name = p_strName;
            if (Name == "")
                Name = "node";
            Children = new List<Handi3DModelNode>();

            m_u3dCanvas = p_u3dCanvas;
            m_u3dNode = p_u3dNode;
        }

        /// <summary>
        /// Must run after the child list is complete, because children added later get no parent
        /// link.
        /// </summary>
        public void Initialize()
        {
            foreach (Handi3DModelNode child in Children)
            {
                child.m_parent = this;
                child.Initialize();
            }
        }

        public void SetHighlight(bool p_bHighlight)
        {
            if (m_u3dNode != null)
                m_u3dNode.SetHighlighted(p_bHighlight);
        }

        public bool IsHighlight()
        {
            if (m_u3dNode != null)
                return m_u3dNode.IsHighlighted();

            return false;
        }

        public string GetFullName()
        {
            if (m_u3dNode == null)
                return null;

            return m_u3dNode.GetFullName();
        }

        public CU3DNodeWrap GetU3DNode()
        {
            return m_u3dNode;
        }

        public List<Handi3DModelNode> Children { get; private set; }

        public bool IsInitiallySelected { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Reads live visibility from the U3D node instead of a stored field, so changes made
        /// elsewhere show on the next read; with no U3D node it reports true.
        /// </summary>
        public bool? IsChecked
        {
            get
            {
                if (m_u3dNode == null)
                    return true;

                return m_u3dNode.IsVisible();
            }
            set
            {
                SetIsChecked(value, true, true);
            }
        }

        /// <summary>
        /// Null hides this node, since GetValueOrDefault yields false, but leaves children
        /// untouched because the cascade needs a value. Children are called with updateParent
        /// false, so checking a root with ten descendants renders the canvas once instead of eleven
        /// times.
        /// </summary>
        void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            bool v = value.GetValueOrDefault();
            if (m_u3dNode != null)
                m_u3dNode.SetVisible(v);

            if (updateChildren && value.HasValue)
                Children.ForEach(c => c.SetIsChecked(value, true, false));

            OnPropertyChanged("IsChecked");
            if (updateParent)
            {
                if (m_u3dCanvas != null)
                    m_u3dCanvas.Render();
            }
        }

        void VerifyCheckState()
        {
            bool? state = null;
            for (int i = 0; i < Children.Count; ++i)
            {
                bool? current = Children[i].IsChecked;
                if (i == 0)
                {
                    state = current;
                }
                else if (state != current)
                {
                    state = null;
                    break;
                }
            }

            SetIsChecked(state, false, true);
        }

        void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
