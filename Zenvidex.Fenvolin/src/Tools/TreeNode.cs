/*
 * Builds a generic tree in which each node keeps its parent, its ordered children and one data
 * value, and walks it in two orders. Breadth-first visits level by level and depth-first visits
 * pre-order, either through callbacks or through lazy iterators. Search, flattening and plain
 * foreach all go through those iterators, and pruning recurses down through the child lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Tools
{
    [ComVisible(false)]
    public class TreeNode<T> : IEnumerable<TreeNode<T>>
    {
        private readonly TreeNode<T> _parent;
        private readonly List<TreeNode<T>> _childNodes;
        private readonly T _data;

        /// <summary>
        /// The parent link is fixed here, but the new node is not added to parent's ChildNodes; the
        /// caller must add it to that list so traversals from the parent reach it.
        /// </summary>
        public TreeNode(TreeNode<T> parent, T data)
        {
            this._parent = parent;
            this._data = data;
            this._childNodes = new List<TreeNode<T>>();
        }

        public TreeNode<T> Root
        {
            get
            {
                TreeNode<T> result;
                TreeNode<T> parent = this;
                // Follows Parent links upward until a node with no parent, so a node with a null
                // parent is its own Root.
                while (parent.Parent != null)
                {
                    parent = parent.Parent;
                }
                result = parent;
                return result;
            }
        }

        public T Data
        {
            get
            {
                return this._data;
            }
        }

        public List<TreeNode<T>> ChildNodes
        {
            get
            {
                return this._childNodes;
            }
        }

        public TreeNode<T> Parent
        {
            get
            {
                return this._parent;
            }
        }

        /// <summary>
        /// Visits level by level, starting with this node; for A with children B and C, where B has
        /// child D, the order is A, B, C, D.
        /// </summary>
        public void TraverseBreadthFirst(Action<TreeNode<T>> visit)
        {
            Queue<TreeNode<T>> queue = new Queue<TreeNode<T>>();
            queue.Enqueue(this);
            while (queue.Count > 0)
            {
                TreeNode<T> next = queue.Dequeue();
                visit(next);
                foreach (TreeNode<T> child in next.ChildNodes)
                {
                    queue.Enqueue(child);
                }
            }
        }

        /// <summary>
        /// Returns the shallowest match, checking this node first, or null when nothing matches.
        /// </summary>
        public TreeNode<T> SearchBreadthFirst(Predicate<TreeNode<T>> predicate)
        {
            foreach (TreeNode<T> node in this.BreadthFirstIterator)
            {
                if (predicate(node))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order by recursion, so very deep trees use one call frame per level; the same A, B,
        /// C, D tree visits A, B, D, C.
        /// </summary>
        public void TraverseDepthFirst(Action<TreeNode<T>> visit)
        {
            visit(this);
            foreach (TreeNode<T> childNode in this.ChildNodes)
            {
                childNode.TraverseDepthFirst(visit);
            }
        }

        /// <summary>
        /// Includes this node and lists nodes in breadth-first order.
        /// </summary>
        public List<TreeNode<T>> AsFlatList()
        {
            List<TreeNode<T>> result = new List<TreeNode<T>>();
            foreach (TreeNode<T> node in this.BreadthFirstIterator)
            {
                result.Add(node);
            }
            return result;
        }

        /// <summary>
        /// This node itself is never tested, only its descendants; a matching child is dropped with
        /// its whole subtree, which is not searched further.
        /// </summary>
        public void RemoveChildNodes(Predicate<T> predicate)
        {
            // Walking backwards lets RemoveAt shift only entries that were already handled.
            for (int i = ChildNodes.Count - 1; i >= 0; i--)
            {
                var node = ChildNodes[i];
                if (predicate(node.Data))
                    ChildNodes.RemoveAt(i);
                else
                    node.RemoveChildNodes(predicate);
            }
        }

        /// <summary>
        /// A plain foreach over a node yields depth-first pre-order.
        /// </summary>
        IEnumerator<TreeNode<T>> IEnumerable<TreeNode<T>>.GetEnumerator()
        {
            return this.DepthFirstIterator.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<TreeNode<T>>)this).GetEnumerator();
        }

        public IEnumerable<TreeNode<T>> BreadthFirstIterator
        {
            get
            {
                // Lazy: each node's children are queued only when the caller asks for the next
                // item, so changes to a yielded node's ChildNodes before then affect what follows.
                Queue<TreeNode<T>> queue = new Queue<TreeNode<T>>();
                queue.Enqueue(this);
                while (queue.Count > 0)
                {
                    TreeNode<T> next = queue.Dequeue();
                    yield return next;
                    foreach (TreeNode<T> child in next.ChildNodes)
                    {
                        queue.Enqueue(child);
                    }
                }
            }
        }

        public IEnumerable<TreeNode<T>> DepthFirstIterator
        {
            get
            {
                Stack<TreeNode<T>> stack = new Stack<TreeNode<T>>();
                stack.Push(this);
                while (stack.Count > 0)
                {
                    TreeNode<T> next = stack.Pop();
                    yield return next;
                    List<TreeNode<T>> childNodes = next.ChildNodes;
                    // Children are pushed in reverse so they pop in list order, matching the order
                    // of TraverseDepthFirst without recursion.
                    for (int i = childNodes.Count - 1; i >= 0; i--)
                    {
                        stack.Push(childNodes[i]);
                    }
                }
            }
        }
    }
}
