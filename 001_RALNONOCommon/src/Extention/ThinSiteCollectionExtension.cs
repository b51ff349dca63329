/*
 * Keeps a three-level tree of lightweight sites, networks and controllers up to date, matching
 * nodes by UID at every level. AddItem clones an incoming object and either merges it into the
 * existing node or attaches it under its parent, found through SiteUid or NetworkUid; the private
 * Replace helpers do the merging by copying selected fields. Other members test membership,
 * compare two trees field by field, adjust a controller's component counters, remove nodes and
 * sort each level by name. All of them read or change the caller's list in place, except
 * CloneCollection, which builds a separate list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.CustomTypes.Components;
using log4net;

namespace RALNONO.Common.Extention
{
    public static class ThinSiteCollectionExtension
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ThinSiteCollectionExtension));
        private static readonly object _o = new object();

        /// <summary>
        /// Returns false only when a network or controller arrives whose parent is not in the tree;
        /// any other object, including one of an unrecognized type, returns true even if nothing
        /// was added.
        /// </summary>
        public static bool AddItem(this IList<ThinSite> self, object obj)
        {
            // When the object is cloneable, the tree receives a copy rather than the caller's
            // instance, so later changes to the argument stay out of the list.
            if (obj is ICloneable)
            {
                obj = (obj as ICloneable).Clone();
            }

            if (obj is ThinSite)
            {
                var site = obj as ThinSite;
                // A known site is updated through ReplaceThinSite rather than swapped, so its
                // existing Networks collection stays in place and the incoming site's networks are
                // not used.
                if (self.Any(s => s.UID == site.UID))
                {
                    self.ReplaceThinSite(site);
                }
                else
                {
                    self.Add(site);
                }
            }
                
            if(obj is ThinNetwork)
            {
                var net = obj as ThinNetwork;
                // The parent site is looked up by the network's SiteUid; an orphan network is not
                // added and the method reports false.
                var site = self.FirstOrDefault(s => s.UID == net.SiteUid);
                if(site != null)
                {
                    // An existing network keeps its controllers, since ReplaceThinNetwork copies
                    // only the name and update status.
                    if (site.Networks.Any(n => n.UID == net.UID))
                    {
                        self.ReplaceThinNetwork(net);
                    }
                    else
                    {
                        site.Networks.Add(net);
                    }
                }
                else
                {
                    return false;
                }               
            }

            if(obj is ThinController)
            {
                var controller = obj as  ThinController;
                
                //fix for situation when controller has changed his network
                //and network window not reloaded
                RemoveControllerIfExistOnOtherNetwork(self, controller);
                
                // Runs after any stale copy on a previous network has been dropped, so the
                // controller is then merged or added under the network named by its NetworkUid.
                var net = self.SelectMany(s => s.Networks).FirstOrDefault(n => n.UID == controller.NetworkUid);
                if(net != null)
                {
                    if(net.Controllers.Any(con => con.UID == controller.UID))
                    {
                        self.ReplaceThinController(controller);
                    }
                    else
                    {
                        net.Controllers.Add(controller);
                    }
                }
                else
                {
                    return false;
                }                
            }
            // Reached for sites, for merged or attached networks and controllers, and for objects
            // of any other type.
            return true;
        }

        //when network not changed
        //others users get notification BEFORE controller changes its network parent
        //so this controller still linked to old network
        private static void RemoveControllerIfExistOnOtherNetwork(IList<ThinSite> self, ThinController thinController)
        {
            var controller =
                    self.SelectMany(s => s.Networks)
                    .SelectMany(nw => nw.Controllers)
                    .FirstOrDefault(c => c.UID == thinController.UID);
            // The stored controller's NetworkUid is compared with the incoming one; when they
            // differ, it is removed from the network that the stored NetworkUid names.
            if ((controller != null) && (controller.NetworkUid != thinController.NetworkUid))
            {
                var oldNetwork = self.SelectMany(n => n.Networks).FirstOrDefault(n => n.UID == controller.NetworkUid);
                if (oldNetwork != null)
                {
                    oldNetwork.Controllers.Remove(controller);
                }
            }
        }

        /// <summary>
        /// Builds a copy level by level: each site, network and controller is cloned, and the
        /// cloned children are appended to the cloned parent's collections.
        /// </summary>
        public static IEnumerable<ThinSite> CloneCollection(this IList<ThinSite> self)
        {
            var collResult = new List<ThinSite>();
            foreach (var s in self)
            {
                var newSite = (ThinSite)s.Clone();
                foreach (var n in s.Networks)
                {
                    var newNet = (ThinNetwork) n.Clone();
                    foreach (var c in n.Controllers)
                    {
                        newNet.Controllers.Add((ThinController)c.Clone());
                    }
                    newSite.Networks.Add(newNet);
                }
                collResult.Add(newSite);
            }
            return collResult;
        }        

        /// <summary>
        /// Membership is decided by UID only, searching the level that matches the object's type;
        /// any other type returns false.
        /// </summary>
        public static bool ContainsItem(this IList<ThinSite> self, object obj)
        {
            if (obj is ThinSite)
            {
                return self.ContainsThinSite(obj as ThinSite);
            }
            if (obj is ThinNetwork)
            {
                return
                    self.SelectMany(s => s.Networks).ToList().ContainsThinNetwork(
                        obj as ThinNetwork);
            }
            if (obj is ThinController)
            {
                return self.SelectMany(s => s.Networks)
                           .SelectMany(n => n.Controllers)
                           .ToList()
                           .ContainsThinController(obj as ThinController);
            }
            return false;
        }

        /// <summary>
        /// Compares two trees by UID, checking site name and polling flag, network name, and each
        /// controller's connection, status, component counters and name; UpdateStatus and
        /// NetworkUid are not compared.
        /// </summary>
        public static bool IsCollectionEquals(this IList<ThinSite> self, IEnumerable<ThinSite> other)
        {
            // Both sides are materialized so Count and the repeated FirstOrDefault lookups
            // enumerate a stable list.
            other = other.ToList();
            self = self.ToList();
            // Equal counts at each level plus a UID match for every item on this side make the
            // one-way walk sufficient when UIDs are unique, and order does not matter: sites A,B
            // against B,A pass the UID checks.
            if (self.Count != other.Count())
            {
                return false;
            }

            foreach (var thinSite in self)
            {
                var otherThinSite = other.FirstOrDefault(s => s.UID == thinSite.UID);
                if (otherThinSite == null)
                {
                    return false;
                }

                if (otherThinSite.Name != thinSite.Name)
                {
                    return false;
                }

                if (otherThinSite.IsPolling != thinSite.IsPolling)
                {
                    return false;
                }

                if (otherThinSite.Networks.Count != thinSite.Networks.Count)
                {
                    return false;
                }

                foreach (var thinNetwork in thinSite.Networks)
                {
                    var otherThinNetwork = otherThinSite.Networks.FirstOrDefault(n => n.UID == thinNetwork.UID);
                    if (otherThinNetwork == null)
                    {
                        return false;
                    }

                    if (otherThinNetwork.Name != thinNetwork.Name)
                    {
                        return false;
                    }

                    if (otherThinNetwork.Controllers.Count != thinNetwork.Controllers.Count)
                    {
                        return false;
                    }

                    foreach (var thinController in thinNetwork.Controllers)
                    {
                        var otherThinController = otherThinNetwork.Controllers.FirstOrDefault(c => c.UID == thinController.UID);
                        if (otherThinController == null)
                        {
                            return false;
                        }

                        if (otherThinController.IsConnected != thinController.IsConnected)
                        {
                            return false;
                        }

                        if (otherThinController.Status != thinController.Status)
                        {
                            return false;
                        }

                        if (otherThinController.InputsNum != thinController.InputsNum)
                        {
                            return false;
                        }

                        if (otherThinController.OutputNum != thinController.OutputNum)
                        {
                            return false;
                        }

                        if (otherThinController.ReadersNum != thinController.ReadersNum)
                        {
                            return false;
                        }

                        if (otherThinController.LocalReflexNum != thinController.LocalReflexNum)
                        {
                            return false;
                        }

                        if (otherThinController.Name != thinController.Name)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Decrements the counter that matches componentType on every controller with the given
        /// UID; types other than Reader, Input, Output or LocalReflex leave the counters unchanged.
        /// Example: ReadersNum 3 with typeof(Reader) becomes 2.
        /// </summary>
        public static void ReduceQuantity(this IList<ThinSite> self, System.Guid controllerUID, System.Type componentType)
        {
            foreach (var s in self)
            {
                foreach (var n in s.Networks)
                {
                    foreach (var controller in n.Controllers)
                    {
                        if (controller.UID == controllerUID)
                        {
                            if (componentType == typeof(RALNONO.Common.Entities.Reader))
                                controller.ReadersNum -= 1;
                            if (componentType == typeof(RALNONO.Common.Entities.Input))
                                controller.InputsNum -= 1;
                            if (componentType == typeof(RALNONO.Common.Entities.Output))
                                controller.OutputNum -= 1;
                            if (componentType == typeof(RALNONO.Common.Entities.LocalReflex))
                                controller.LocalReflexNum -= 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of ReduceQuantity: adds one to the matching counter, so an Output added to a
        /// controller with OutputNum 4 makes it 5.
        /// </summary>
        public static void IncreaseQuantity(this IList<ThinSite> self, System.Guid controllerUID, System.Type componentType)
        {
            foreach (var s in self)
            {
                foreach (var n in s.Networks)
                {
                    foreach (var controller in n.Controllers)
                    {
                        if (controller.UID == controllerUID)
                        {
                            if (componentType == typeof(RALNONO.Common.Entities.Reader))
                                controller.ReadersNum += 1;
                            if (componentType == typeof(RALNONO.Common.Entities.Input))
                                controller.InputsNum += 1;
                            if (componentType == typeof(RALNONO.Common.Entities.Output))
                                controller.OutputNum += 1;
                            if (componentType == typeof(RALNONO.Common.Entities.LocalReflex))
                                controller.LocalReflexNum += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects the entity types Site, Network or Controller, not the thin types, and removes
        /// the node with that UID together with its subtree.
        /// </summary>
        public static void RemoveItem(this IList<ThinSite> self, System.Type type, System.Guid uid)
        {
            if (type == typeof(RALNONO.Common.Entities.Site))
            {
                // First throws InvalidOperationException when no site has the UID, unlike the
                // network and controller branches, which do nothing when there is no match.
                self.Remove(self.First(s => s.UID == uid));
            }
            if (type == typeof(RALNONO.Common.Entities.Network))
            {
                foreach (var s in self)
                {
                    // Iterates a snapshot and returns right after the first removal, so only one
                    // network with the UID is removed.
                    foreach (var n in s.Networks.ToList())
                    {
                        if (n.UID == uid)
                        {
                            s.Networks.Remove(n);
                            return;
                        }
                    }
                }
            }
            if (type == typeof(RALNONO.Common.Entities.Controller))
            {
                foreach (var s in self)
                {
                    foreach (var n in s.Networks)
                    {
                        // Likewise only the first controller with the UID is removed and later
                        // sites are not searched.
                        foreach (var c in n.Controllers.ToList())
                        {
                            if (c.UID == uid)
                            {
                                n.Controllers.Remove(c);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders sites, then each site's networks, then each network's controllers by name, in
        /// place.
        /// </summary>
        public static void SortItemsByName(this IList<ThinSite> self)
        {
            self.BubbleSort(s => s.Name);
            foreach (var s in self)
            {
                s.Networks.BubbleSort(n => n.Name);
                foreach (var n in s.Networks)
                {
                    n.Controllers.BubbleSort(c => c.Name);
                }
            }
        }

                #region comparer

        /// <summary>
        /// These lookups match by UID only, ignoring every other field.
        /// </summary>
        private static bool ContainsThinController(this IEnumerable<ThinController> self, ThinController controller)
        {
            return self.Any(c => c.UID == controller.UID);
        }

        private static bool ContainsThinNetwork(this IEnumerable<ThinNetwork> self, ThinNetwork network)
        {
            return self.Any(n => n.UID == network.UID);
        }

        private static bool ContainsThinSite(this IEnumerable<ThinSite> self, ThinSite site)
        {
            return self.Any(s => s.UID == site.UID);
        }
        #endregion

        #region Hierarchial controls operations

        /// <summary>
        /// Copies the fields that describe a controller onto the stored instance instead of
        /// swapping objects, so references held elsewhere to that instance see the update; the
        /// first UID match ends the search.
        /// </summary>
        private static void ReplaceThinController(this IEnumerable<ThinSite> self, ThinController controller)
        {
            _logger.InfoFormat("ReplaceThinController UpdateStatus = {0} ", controller.UpdateStatus);
            if (self == null)
            {
                throw new System.ArgumentNullException("self");
            }            

            foreach (ThinSite site in self.ToList())
            {
                foreach (ThinNetwork network in site.Networks.ToList())
                {
                    foreach (ThinController controllerInList in network.Controllers.ToList())
                    {
                        if (controllerInList.UID == controller.UID)
                        {                           
                            _logger.InfoFormat("Changing CONTROLLER {0} updateStatus from {1} to {2}", controller.Name, controllerInList.UpdateStatus, controller.UpdateStatus);
                            controllerInList.Name = controller.Name;
                            controllerInList.Status = controller.Status;
                            controllerInList.IsConnected = controller.IsConnected;
                            controllerInList.InputsNum = controller.InputsNum;
                            controllerInList.OutputNum = controller.OutputNum;
                            controllerInList.ReadersNum = controller.ReadersNum;
                            controllerInList.LocalReflexNum = controller.LocalReflexNum;
                            controllerInList.UpdateStatus = controller.UpdateStatus;
                            // NetworkUid is copied too, keeping the stored controller's parent
                            // reference in step with the incoming one even though the object is
                            // not moved to another network here.
                            controllerInList.NetworkUid = controller.NetworkUid;
                            return;
                        }
                    }                    
                }          
            }
        }

        /// <summary>
        /// When IsSame reports the stored network equal to the incoming one, nothing is written;
        /// otherwise only Name and UpdateStatus are copied, leaving its controllers as they are.
        /// </summary>
        private static void ReplaceThinNetwork(this IEnumerable<ThinSite> self, ThinNetwork network)
        {
            foreach (ThinSite site in self.ToList())
            {
                foreach (ThinNetwork networkInList in site.Networks.ToList())
                {
                    if (networkInList.UID == network.UID)
                    {
                        if (networkInList.IsSame(network))
                        {
                            return;
                        }
                        else
                        {
                            _logger.InfoFormat("Changing NETWORK {0} updateStatus from {1} to {2}", network.Name, networkInList.UpdateStatus, network.UpdateStatus);
                            networkInList.Name = network.Name;
                            networkInList.UpdateStatus = network.UpdateStatus;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for sites: IsSame short-circuits, otherwise IsPolling, UpdateStatus and
        /// Name are copied and the site's networks stay untouched.
        /// </summary>
        private static void ReplaceThinSite(this IEnumerable<ThinSite> self, ThinSite site)
        {
            foreach (ThinSite siteInList in self.ToList())
            {
                if (siteInList.UID == site.UID)
                {
                    if (site.IsSame(siteInList))
                    {
                        return;
                    }
                    else
                    {
                        _logger.InfoFormat("Changing SITE {0} updateStatus from {1} to {2}", site.Name, siteInList.UpdateStatus, site.UpdateStatus);
                        siteInList.IsPolling = site.IsPolling; 
                        siteInList.UpdateStatus = site.UpdateStatus;
                        siteInList.Name = site.Name;
                        return;
                    }
                }
            }            
        }

        #endregion
    }
}
