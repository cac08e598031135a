/*
 * Finds Bluetooth association endpoints that can pair or are already paired, using one
 * DeviceWatcher created in the constructor. Watcher events add devices that
 * JALLETIXUtils.jalletixDeviceIdentify does not classify as UNKNOWN to resultCollection, update or
 * remove them, and on enumeration completion copy the list into lastAvailableCollection and set
 * bBTSearchDone. The PLLBTUtilsSearcher overloads start the watcher and poll every 500 ms until
 * completion, a name match or 30 seconds. PLLBTUtilsSearcherStart only starts it, leaving callers
 * to poll PLLBTUtilsSearcherIsStopped and read GetScanResult. Pair answers pairing requests
 * through PairingRequestedHandler.
 */
using System.Collections.ObjectModel;
using Windows.Devices.Enumeration;
using EagleManager.Helpers;

namespace EagleManager.Extensions
{
    class PLLBTUtils
    {
        /// <summary>
        /// Set by Watcher_DeviceAdded on the watcher's event thread and polled by the named search.
        /// </summary>
        bool bBTDevFound;
        /// <summary>
        /// Set by Watcher_EnumerationCompleted on the watcher's event thread and polled by both
        /// searches.
        /// </summary>
        bool bBTSearchDone;
        DeviceInformation btFoundDeviceInfo;
        ObservableCollection<DeviceInformation> resultCollection;
        /// <summary>
        /// Snapshot taken at enumeration completion. It is null until the first enumeration
        /// finishes and does not follow later Added or Removed events.
        /// </summary>
        ObservableCollection<DeviceInformation> lastAvailableCollection;
        DeviceWatcher deviceWatcher;
        private string btDevName;
        /// <summary>
        /// The polling loops compare this limit, in seconds, against TimeSpan.Seconds.
        /// </summary>
        private const long MAX_SEARCH_DELAY = 30L;
        
        public PLLBTUtils() 
        {
            
            bBTDevFound = false;
            bBTSearchDone = false;
            btFoundDeviceInfo = null;
            btDevName = string.Empty;
            resultCollection = new ObservableCollection<DeviceInformation>();
            String btProtocolId = "System.Devices.Aep.ProtocolId:=\"{e0cbf06c-cd8b-4647-bb8a-263b43f0f974}\"";
            // The filter keeps endpoints with this protocol id that either can pair or are already
            // paired.
            String btAdditionalProperties = "(" + btProtocolId + ") AND " +
                                    "(System.Devices.Aep.CanPair:=System.StructuredQueryType.Boolean#True OR " +
                                    "System.Devices.Aep.IsPaired:=System.StructuredQueryType.Boolean#True)";

            // Created once and reused by every search. The handlers are attached here, before any
            // Start, so no events from the first run are missed.
            deviceWatcher = DeviceInformation.CreateWatcher(btAdditionalProperties, null, DeviceInformationKind.AssociationEndpoint);
            deviceWatcher.Added += Watcher_DeviceAdded;
            deviceWatcher.Updated += Watcher_DeviceUpdated;
            deviceWatcher.Removed += Watcher_DeviceRemoved;
            deviceWatcher.EnumerationCompleted += Watcher_EnumerationCompleted;
            deviceWatcher.Stopped += Watcher_Stopped;
        }

        public DeviceWatcherStatus SearcherStatus
        {
           get
           {
                return deviceWatcher.Status;
           }
        }

        /// <summary>
        /// Searcher procedure
        /// </summary>
        /// <returns>
        /// Collection of DeviceInformation containing JALLETIX's Devices
        /// </returns>
        public async Task<ObservableCollection<DeviceInformation>>PLLBTUtilsSearcher()
        {
            // Cleared first so the list holds only devices reported by this run.
            resultCollection.Clear();
            bBTSearchDone = false;
            // Start throws unless the watcher is in the Created, Stopped or Aborted state: a stop
            // still in progress is waited out, and overlapping searches fail.
            while (deviceWatcher.Status == DeviceWatcherStatus.Stopping)
            {
                await Task.Delay(500);
            }
            deviceWatcher.Start();
            bBTDevFound = false;
            btFoundDeviceInfo = null;
            btDevName = string.Empty;

            DateTime dateTimeStart = DateTime.Now;

            // Seconds is the seconds component of the elapsed time. With 500 ms polling the loop
            // ends at the first check that reads 30, about 30 s after the start, unless
            // enumeration completes sooner.
            while ((!bBTSearchDone) && (DateTime.Now - dateTimeStart).Seconds < MAX_SEARCH_DELAY)
            {
                await Task.Delay(500);
            }
            // The watcher is stopped whether the loop ended by completion or by the time limit.
            // The same resultCollection instance is returned, so a later search clears what the
            // caller holds.
            deviceWatcher.Stop();

            return resultCollection;
        }
        /// <summary>
        /// Variant that does not wait for results. It restarts the watcher and returns, blocking
        /// the calling thread only while an earlier stop finishes, checking every 100 ms.
        /// </summary>
        public void PLLBTUtilsSearcherStart()
        {
            resultCollection.Clear();
            // The watcher is stopped only while it is running. It is then started only from a
            // state where Start is allowed, so a stop still in progress is waited out first.
            if((DeviceWatcherStatus.Stopped != deviceWatcher.Status) && (DeviceWatcherStatus.Stopping != deviceWatcher.Status) && (DeviceWatcherStatus.Aborted != deviceWatcher.Status) && (DeviceWatcherStatus.Created != deviceWatcher.Status))
            {
                deviceWatcher.Stop();
            }
            while (deviceWatcher.Status == DeviceWatcherStatus.Stopping)
            {
                Thread.Sleep(100);
            }
            if ((deviceWatcher.Status == DeviceWatcherStatus.Created) || (deviceWatcher.Status == DeviceWatcherStatus.Stopped) || (deviceWatcher.Status == DeviceWatcherStatus.Aborted))
            {
                deviceWatcher.Start();
            }
        }

        public bool PLLBTUtilsSearcherIsStopped()
        {
            // EnumerationCompleted counts as stopped. This becomes true once the first pass is
            // done, even though the watcher keeps running and reporting changes.
            return ((deviceWatcher.Status == DeviceWatcherStatus.Stopped) || (deviceWatcher.Status == DeviceWatcherStatus.EnumerationCompleted) || (deviceWatcher.Status == DeviceWatcherStatus.Aborted));
        }

        public ObservableCollection<DeviceInformation> GetScanResult()
        {
            // Returns null until an enumeration has completed.
            return lastAvailableCollection;
        }

        /// <summary>
        /// Returns the added device whose name equals devSN exactly as soon as it appears. Returns
        /// null if enumeration completes or about 30 s pass first.
        /// </summary>
        public async Task<DeviceInformation> PLLBTUtilsSearcher(string devSN)
        {
            resultCollection.Clear();
            bBTSearchDone = false;
            while (deviceWatcher.Status == DeviceWatcherStatus.Stopping)
            {
                await Task.Delay(500);
            }
            deviceWatcher.Start();
            btDevName = devSN;
            bBTDevFound = false;
            btFoundDeviceInfo = null;
            DateTime dateTimeStart = DateTime.Now;
            while ((!bBTDevFound && !bBTSearchDone) && (DateTime.Now - dateTimeStart).Seconds < MAX_SEARCH_DELAY)
            {
                await Task.Delay(500);
            }
            deviceWatcher.Stop();
            return btFoundDeviceInfo;
        }
        public async Task<DevicePairingResult> Pair(DeviceInformation devInfo)
        {
            DeviceInformationCustomPairing customPairing = devInfo.Pairing.Custom;
            // The handler is attached before PairAsync so the request raised during pairing gets
            // answered; ConfirmOnly is the kind offered.
            customPairing.PairingRequested += PairingRequestedHandler;
            // Custom pairing call
            return await customPairing.PairAsync(DevicePairingKinds.ConfirmOnly);
        }
        public async Task<DeviceUnpairingResult> UnPair(DeviceInformation devInfo)
        {
            return await devInfo.Pairing.UnpairAsync();
        }

        private static void PairingRequestedHandler(DeviceInformationCustomPairing sender, DevicePairingRequestedEventArgs args)
        {
            // Pairing kinds other than the two cases below are neither accepted nor rejected here.
            switch (args.PairingKind)
            {
                case DevicePairingKinds.ConfirmOnly:
                    {
                        args.Accept();
                    }
                    break;

                case DevicePairingKinds.ProvidePin:
                    {
                        // The deferral keeps the request open until Complete, which runs after
                        // Accept.
                        var collectPinDeferral = args.GetDeferral();
                        string pin = "1234";
                        if (!String.IsNullOrEmpty(pin))
                        {
                            args.Accept(pin);
                        }
                        collectPinDeferral.Complete();
                        break;
                    }
            }
        }

        private void Watcher_DeviceAdded(DeviceWatcher sender, DeviceInformation deviceInfo)
        {
            // Only names that JALLETIXUtils.jalletixDeviceIdentify recognises are added to the
            // results.
            if (JALLETIXType.UNKNOWN != JALLETIXUtils.jalletixDeviceIdentify(deviceInfo.Name))
            {
                resultCollection.Add(deviceInfo);
            }
            // The name test is separate from the one above and uses an exact, case-sensitive
            // match, so the target can be flagged even when it was not added to resultCollection.
            if ((btDevName != string.Empty) && (deviceInfo.Name.Equals(btDevName)))
            {
                btFoundDeviceInfo = deviceInfo;
                bBTDevFound = true;
            }
        }
        private void Watcher_EnumerationCompleted(DeviceWatcher sender, object obj)
        {
            // The list is copied so later Added and Removed events on resultCollection leave the
            // snapshot unchanged.
            lastAvailableCollection = new ObservableCollection<DeviceInformation>(resultCollection);
            bBTSearchDone = true;
        }
        private void Watcher_DeviceUpdated(DeviceWatcher sender, DeviceInformationUpdate deviceInfoUpdate)
        {
            foreach (DeviceInformation deviceInformation in resultCollection)
            {
                if (deviceInformation.Id == deviceInfoUpdate.Id)
                {
                    // Applies the changed properties to the stored DeviceInformation in place.
                    deviceInformation.Update(deviceInfoUpdate);
                    break;
                }
            }
        }

        private void Watcher_DeviceRemoved(DeviceWatcher sender, DeviceInformationUpdate deviceInfoUpdate)
        {
            foreach (DeviceInformation deviceInformation in resultCollection)
            {
                if (deviceInformation.Id == deviceInfoUpdate.Id)
                {
                    resultCollection.Remove(deviceInformation);
                    // The loop exits right after Remove because continuing to enumerate a modified
                    // collection would throw.
                    break;
                }
            }
        }
        private async void Watcher_Stopped(DeviceWatcher sender, object obj)
        {
            // Does no work.
            await Task.Delay(1);
        }
    }
}
