/*
 * Copies entities by calling each entity's Clone with a callback that receives the source and the
 * new object. Inside the callback, selected child objects and collections are cloned one by one,
 * so the copy holds its own instances of them. StopTracking is called on the copy before its
 * children are replaced. CloneController delegates its readers and local reflexes to CloneReader
 * and CloneLocalReflex, so their nested collections are copied too. A separate helper replays the
 * relationship changes recorded on original sites and on an original change tracker onto an
 * already cloned sharable entity.
 */
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities.Creators
{
    public class EntityCloner
    {
        /// <summary>
        /// העתק אנטיטי
        /// </summary>
        public static Cardholder CloneCardholder(Cardholder cardholder, bool withCards = true)
        {
            // Null input returns null. Otherwise the source must have personal detail, a
            // customized field and CardsToRemove, because the callback dereferences them without
            // checks.
            if (cardholder == null) return null;

            Cardholder newCardholder = cardholder.Clone(
                    (oldCardholder, newCard) =>
                    {
                        newCard.StopTracking();
                        // Cloned separately so the copy does not share these detail objects with
                        // the source.
                        newCard.CardholderPersonalDetail = (CardholderPersonalDetail)oldCardholder.CardholderPersonalDetail.Clone();
                        newCard.CardholderCustomizedField = (CardholderCustomizedField)oldCardholder.CardholderCustomizedField.Clone();

                        // When withCards is false, Cards is not rebuilt here. Only the true path
                        // replaces it with a fresh collection of card clones.
                        if (withCards)
                        {
                            newCard.StopTracking();

                            newCard.Cards = new TrackableCollection<Card>();
                            oldCardholder.Cards.ToList().ForEach((c) =>
                            {
                                // Null entries in the source Cards are skipped, so the copy can
                                // hold fewer cards than the source.
                                if (c == null) return;
                                newCard.Cards.Add((Card)c.Clone());
                            });

                            newCard.StopTracking();
                        }

                        // CardsToRemove is copied whether or not withCards is set, appending
                        // clones to whatever list the new object already holds.
                        oldCardholder.CardsToRemove.ForEach((c) => newCard.CardsToRemove.Add((Card)c.Clone()));

                        newCard.Photo = oldCardholder.Photo.CloneByteArray();

                        // Fingerprint data is cloned several levels deep: the container, each
                        // dictionary entry stored under the same key, its Fingerprint, and that
                        // fingerprint's Data bytes.
                        if (oldCardholder.FingerprintData != null)
                        {
                            newCard.FingerprintData = oldCardholder.FingerprintData.Clone(
                                (oldFinger, newFinger) => oldFinger.Fingerprints.ForEach(
                                        (p) => newFinger._fingerprintDictionary[p.Key] = p.Value.Clone(
                                                    (o, n) =>
                                                        n.Fingerprint = o.Fingerprint.Clone(
                                                            (oldFingerprint, newFingerprint) =>
                                                            newFingerprint.Data = oldFingerprint.Data.CloneByteArray())
                                                    ))
                                    );
                        }

                        if (oldCardholder.BioDevCardholder != null)
                        {
                            newCard.BioDevCardholder = (BioDevCardholder)oldCardholder.BioDevCardholder.Clone();
                        }

                        // Faces is assigned directly instead of being cloned like the other
                        // members.
                        newCard.Faces = oldCardholder.Faces;
                    });

            // These are cloned apart from Cards, so the copy's SelectedCard is a different object
            // from every element of the new Cards.
            newCardholder.SelectedCard = (cardholder.SelectedCard == null)? null : (Card)cardholder.SelectedCard.Clone();

            if (cardholder.VirtualCard != null)
                newCardholder.VirtualCard = (Card)cardholder.VirtualCard.Clone();

            return newCardholder;
        }

        public static Cardholder CloneCardholderWithPersonal(Cardholder cardholder)
        {
            if (cardholder == null) return null;

            // Only personal detail and photo are copied explicitly here. Cards, fingerprints and
            // other relations are not handled.
            Cardholder ch = cardholder.Clone(
                        (oldCardholder, newCard) =>
                        {
                            newCard.StopTracking();
                            newCard.CardholderPersonalDetail = (CardholderPersonalDetail)oldCardholder.CardholderPersonalDetail.Clone();
                            newCard.StopTracking();

                            newCard.Photo = oldCardholder.Photo.CloneByteArray();
                        });

            return ch;
        }

        public static LocalReflex CloneLocalReflex(LocalReflex localReflex)
        {
            if (localReflex == null) return null;

            var lr = localReflex.Clone(
                (o, n) =>
                {
                    n.StopTracking();
                    // The collection is replaced and refilled with clones, so the copy's outputs
                    // are distinct objects from the source's.
                    n.LocalReflexes_Outputs = new TrackableCollection<LocalReflexes_Outputs>();
                    o.LocalReflexes_Outputs.ForEach(lro => n.LocalReflexes_Outputs.Add((LocalReflexes_Outputs)lro.Clone()));
                });

            return lr;
        }

        public static Reader CloneReader(Reader reader)
        {
            if (reader == null) return null;

            var r = reader.Clone(
                (o, n) =>
                {
                    n.StopTracking();
                    // CardFormat and both security levels are dereferenced without checks, so the
                    // reader must have all three.
                    n.CardFormat = (CardFormat)o.CardFormat.Clone();
                    n.SecurityLevel1 = (SecurityLevel)o.SecurityLevel1.Clone();
                    n.SecurityLevel2 = (SecurityLevel)o.SecurityLevel2.Clone();
                    n.StopTracking();
                    // Access group units get a fresh collection of clones, in the same way as the
                    // local reflex outputs.
                    n.AccessGroupUnits = new TrackableCollection<AccessGroupUnit>();
                    o.AccessGroupUnits.ForEach(u => n.AccessGroupUnits.Add((AccessGroupUnit)u.Clone()));
                });

            return r;
        }
        /// <summary>
        /// Clone security group including all relationaships
        /// </summary>
        public static SecurityGroup CloneMag(SecurityGroup securityGroup)
        {
            // There is no null check here, unlike CloneReader. Link clones are appended to
            // whatever AccessGroups_SecurityGroups the base clone left on the copy.
            var s = securityGroup.Clone(
                        (o, n) =>
                            o.AccessGroups_SecurityGroups.ForEach(
                                r =>
                                    n.AccessGroups_SecurityGroups.Add(
                                        r.Clone((oldR, newR) =>
                                                {
                                                    // The source link is marked unchanged as well, so
                                                    // this call alters the state of the entity being
                                                    // copied.
                                                    oldR.MarkAsUnchanged();
                                                    newR.MarkAsUnchanged();
                                                    newR.AccessGroup = oldR.AccessGroup.Clone(
                                                        (oldAG, newAG) => oldAG.AccessGroupUnits.ForEach(
                                                            u => newAG.AccessGroupUnits.Add((AccessGroupUnit)u.Clone())
                                                            )
                                                        );
                                                }
                                )
                                )
                            )
            );

            return s;
        }

        public static Controller CloneController(Controller controller)
        {
            // There is no null check. Each child collection gets a fresh TrackableCollection
            // before it is refilled.
            var c = controller.Clone(
                (o, n) =>
                {
                    n.StopTracking();
                    n.Inputs = new TrackableCollection<Input>();
                    o.Inputs.ForEach(i => n.Inputs.Add((Input)i.Clone()));
                    n.StopTracking();
                    n.Outputs = new TrackableCollection<Output>();
                    o.Outputs.ForEach(output => n.Outputs.Add((Output)output.Clone()));
                    n.StopTracking();
                    n.Readers = new TrackableCollection<Reader>();
                    // CloneReader returns null for a null reader, so a null entry in the source
                    // Readers stays null in the copy.
                    o.Readers.ForEach(r => n.Readers.Add(CloneReader(r)));
                    n.StopTracking();
                    n.LocalReflexes = new TrackableCollection<LocalReflex>();
                    o.LocalReflexes.ForEach(lr => n.LocalReflexes.Add(CloneLocalReflex(lr)));
                    n.StopTracking();
                    n.InputGroups = new TrackableCollection<InputGroup>();
                    // Input groups and sites get only a plain Clone each, with none of their
                    // nested collections copied here.
                    o.InputGroups.ForEach(az => n.InputGroups.Add((InputGroup)az.Clone()));
                    n.StopTracking();
                    n.Sites = new TrackableCollection<Site>();
                    o.Sites.ForEach(
                        s =>
                        {
                            var sisi = (Site)s.Clone();
                            n.Sites.Add(sisi);
                        });
                });

            return c;
        }

        #region Clone Entities with Sites

        public static void CloneSharableEntityRelationships(ISharable6Asset sharableEntity, List<Site> orgSites, ObjectChangeTracker orgChangeTrackerOfEnt, bool ignore = false)
        {
            var ss = sharableEntity.Sites;
            // ToList snapshots the sites before iterating. Each site must have a match by UID in
            // orgSites, because FirstOrDefault gives null otherwise and the next line throws.
            ss.ToList().ForEach((s) =>
            {
                var orgEn = orgSites.FirstOrDefault(t => t.UID == s.UID);

                if (orgEn.ChangeTracker.ObjectsAddedToCollectionProperties.Any())
                {
                    foreach (var orgRelation in orgEn.ChangeTracker.ObjectsAddedToCollectionProperties)
                    {
                        if (!s.ChangeTracker.ObjectsAddedToCollectionProperties.ContainsKey(orgRelation.Key))
                        {
                            // Ensures the key exists on the copy's tracker before appending, since
                            // indexing a missing key would throw.
                            s.ChangeTracker.ObjectsAddedToCollectionProperties.Add(orgRelation.Key, new ObjectList());
                        }

                        orgRelation.Value.ForEach(
                            t =>
                            {
                                // The entity itself is added, not t, once per originally added
                                // object. Two objects recorded under a key on the original site
                                // give two references to sharableEntity under that key.
                                s.ChangeTracker.ObjectsAddedToCollectionProperties[orgRelation.Key].Add(sharableEntity);
                            });
                    }
                }
                else
                {
                    // This wipes every added entry on this site copy, not only those for this
                    // entity.
                    s.ChangeTracker.ObjectsAddedToCollectionProperties.Clear();
                }
            });

            foreach (var orgRelation in orgChangeTrackerOfEnt.ObjectsRemovedFromCollectionProperties)
            {
                if (!sharableEntity.ChangeTracker.ObjectsRemovedFromCollectionProperties.ContainsKey(orgRelation.Key))
                {
                    sharableEntity.ChangeTracker.ObjectsRemovedFromCollectionProperties.Add(orgRelation.Key, new ObjectList());
                }

                // With ignore true, the keys are still created but stay empty.
                if (!ignore)
                {
                    orgRelation.Value.ForEach(
                        y =>
                        {
                            // Each removed item is treated as a Site and cloned; a null clone
                            // result is skipped.
                            var q = (y as Site).Clone();
                            if (q != null)
                                sharableEntity.ChangeTracker.ObjectsRemovedFromCollectionProperties[orgRelation.Key].Add(q);
                        });
                }
            }
        }

        #endregion

        #region Clone with relationships

        public static User CloneUserWithChildren(User user)
        {
            // There is no null check, and the user must have personal detail, a profile and sites.
            var u = user.Clone((o, n) =>
            {
                // The personal detail's cardholder is cloned too, along with its own copy of the
                // photo bytes.
                n.CardholderPersonalDetail = o.CardholderPersonalDetail.Clone((oldCardholder, newCardholder) =>
                {
                    newCardholder.Cardholder = (Cardholder)oldCardholder.Cardholder.Clone();
                    newCardholder.Cardholder.Photo = oldCardholder.Cardholder.Photo.CloneByteArray();
                }); //Personal relationship
                n.StopTracking();
                // Each site is cloned together with clones of its Users1 entries and appended to
                // the copy's Sites, which is not reset first.
                o.Sites.ForEach(s =>
                {
                    n.StopTracking();
                    var nn = s.Clone((os, ns) => {
                          ns.StopTracking();
                        os.Users1.ForEach(uu =>
                        {
                              ns.StopTracking();
                            ns.Users1.Add((User)uu.Clone());
                        });
                    });

                    nn.StopTracking();
                    n.Sites.Add(nn);
                });
                // Every entry of the profile's four link collections is cloned and appended to the
                // corresponding collection on the new profile.
                n.Profile = o.Profile.Clone(
                        (oldProfile, newProfile) =>
                        {
                            oldProfile.Profiles_ScreensAuthorization.ForEach(r => newProfile.Profiles_ScreensAuthorization.Add((Profiles_ScreensAuthorization)r.Clone()));
                            oldProfile.Profiles_SecurityGroups.ForEach(r => newProfile.Profiles_SecurityGroups.Add((Profiles_SecurityGroups)r.Clone()));
                            oldProfile.Profiles_InputGroups.ForEach(r => newProfile.Profiles_InputGroups.Add(r.Clone()));
                            oldProfile.Profiles_AccessGroups.ForEach(r => newProfile.Profiles_AccessGroups.Add(r.Clone()));
                        }
                    );
            });

            return u;
        }

        #endregion
    }
}
