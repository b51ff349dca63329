/*
 * Backs a cascading network, controller and reader picker: selecting a network loads its
 * controllers through GetControllersFunc, and selecting a controller loads its readers through
 * GetReadersFunc. The three loader delegates must be assigned before SetNetworks or any selection,
 * since each is invoked without a null check. Calls go SetNetworks, then SetSelectedNetwork, then
 * SetSelectedController, because each Set method searches the list the previous step filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.BaseClasses;
using RALNONO.Common.CustomTypes.Components;

namespace RALNONO.Common.CustomTypes
{
    public class InfrastractureFilterComponent : NotifierObject
    {
        private List<ItemId> _controllers;
        private List<ItemId> _networks;
        private List<ItemId> _readers;
        private ItemId _selectedController;
        private ItemId _selectedNetwork;

        public InfrastractureFilterComponent()
        {
            Networks = new List<ItemId>();
            Controllers = new List<ItemId>();
            Readers = new List<ItemId>();
        }

        public List<ItemId> Controllers
        {
            get => _controllers;
            set
            {
                _controllers = value;
                OnPropertyChanged("Controllers");
            }
        }

        public Func<Guid, List<ItemId>> GetControllersFunc { get; set; }

        public Func<List<ItemId>> GetNetworksFunc { get; set; }

        public Func<Guid, List<ItemId>> GetReadersFunc { get; set; }

        public List<ItemId> Networks
        {
            get => _networks;
            set
            {
                _networks = value;
                OnPropertyChanged("Networks");
            }
        }

        public List<ItemId> Readers
        {
            get => _readers;
            set
            {
                _readers = value;
                OnPropertyChanged("Readers");
            }
        }

        /// <summary>
        /// Readers are reloaded before the change is announced; assigning null keeps the previous
        /// reader list.
        /// </summary>
        public ItemId SelectedController
        {
            get => _selectedController;
            set
            {
                _selectedController = value;
                if (_selectedController != null)
                    RefreshReadersList(_selectedController.UID);
                OnPropertyChanged("SelectedController");
            }
        }

        public ItemId SelectedNetwork
        {
            get => _selectedNetwork;
            set
            {
                _selectedNetwork = value;
                if (_selectedNetwork != null)
                    RefreshControllersList(_selectedNetwork.UID);
                OnPropertyChanged("SelectedNetwork");
            }
        }

        /// <summary>
        /// Plain property with no notification and no effect on the other lists.
        /// </summary>
        public ItemId SelectedReader { get; set; }

        private void RefreshControllersList(Guid uid)
        {
            Controllers = GetControllersFunc(uid);
            // When the new list lacks the current controller its readers are cleared, but
            // SelectedController itself keeps its old value.
            if (SelectedController != null && !Controllers.Any(c => c.UID == SelectedController.UID))
            {
                Readers = new List<ItemId>();
            }
        }

        private void RefreshReadersList(Guid uid)
        {
            Readers = GetReadersFunc(uid);
        }

        /// <summary>
        /// First throws InvalidOperationException when no item has the UID, so the list must
        /// already hold it.
        /// </summary>
        public void SetSelectedNetwork(Guid uid)
        {
            SelectedNetwork = Networks.First(n => n.UID == uid);
        }

        public void SetSelectedController(Guid uid)
        {
            SelectedController = Controllers.First(c => c.UID == uid);
        }

        public void SetNetworks()
        {
            Networks = GetNetworksFunc();
        }
    }
}
