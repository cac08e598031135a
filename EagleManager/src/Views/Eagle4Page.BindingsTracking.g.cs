using System;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using EagleManager.ViewModels;
using EagleManager.Data;
using EagleManager.Services;
using WinUI3Localizer;

namespace EagleManager.Views;

public sealed partial class Eagle4Page
{
  private partial class Eagle4Page_obj1_Bindings
  {
    private partial class Eagle4Page_obj1_BindingsTracking
    {
      /// <summary>
      /// Runs when the power source view model raises PropertyChanged, and pushes only the changed
      /// value to the page. Nothing happens if the binding object can no longer be obtained, so
      /// late events after the page's bindings are gone are ignored.
      /// </summary>
      public void PropertyChanged_ViewModel_PowerSource(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          PowerSourceViewModel? obj = sender as global::EagleManager.ViewModels.PowerSourceViewModel;

          // A null or empty property name means "all properties may have changed", so every bound
          // power value is re-read and pushed. Adding a new bound property means adding it here as
          // well as to the switch below.
          if( String.IsNullOrEmpty(propertyName) )
          {
            // The sender must be a PowerSourceViewModel. Events from any other sender type are
            // dropped rather than cast.
            if( obj != null )
            {
              bindings.Update_ViewModel_PowerSource_Voltage(obj.Voltage, DATA_CHANGED);
              bindings.Update_ViewModel_PowerSource_Current(obj.Current, DATA_CHANGED);
              bindings.Update_ViewModel_PowerSource_Power(obj.Power, DATA_CHANGED);
              bindings.Update_ViewModel_PowerSource_IsBattery(obj.IsBattery, DATA_CHANGED);
              bindings.Update_ViewModel_PowerSource_BatteryPercentage(obj.BatteryPercentage, DATA_CHANGED);
              bindings.Update_ViewModel_PowerSource_AvailableBatteryDuration(obj.AvailableBatteryDuration, DATA_CHANGED);
            }
          }
          else
          {
            // Names are matched exactly and are case-sensitive. A name that is not bound on this
            // page falls to the default case and is ignored.
            switch( propertyName )
            {
              case "Voltage":
                if( obj != null )
                {
                  bindings.Update_ViewModel_PowerSource_Voltage(obj.Voltage, DATA_CHANGED);
                }
                break;

              case "Current":
                if( obj != null )
                {
                  bindings.Update_ViewModel_PowerSource_Current(obj.Current, DATA_CHANGED);
                }
                break;

              case "Power":
                if( obj != null )
                {
                  bindings.Update_ViewModel_PowerSource_Power(obj.Power, DATA_CHANGED);
                }
                break;

              case "IsBattery":
                if( obj != null )
                {
                  bindings.Update_ViewModel_PowerSource_IsBattery(obj.IsBattery, DATA_CHANGED);
                }
                break;

              case "BatteryPercentage":
                if( obj != null )
                {
                  bindings.Update_ViewModel_PowerSource_BatteryPercentage(obj.BatteryPercentage, DATA_CHANGED);
                }
                break;

              case "AvailableBatteryDuration":
                if( obj != null )
                {
                  bindings.Update_ViewModel_PowerSource_AvailableBatteryDuration(obj.AvailableBatteryDuration, DATA_CHANGED);
                }
                break;

              // Properties that the page does not display need no refresh.
              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Keeps exactly one PropertyChanged subscription, on whichever power source object is
      /// currently bound. Passing the same instance again does nothing, so the handler is never
      /// attached twice.
      /// </summary>
      public void UpdateChildListeners_ViewModel_PowerSource(global::EagleManager.ViewModels.PowerSourceViewModel obj)
      {
        if(obj != cache_ViewModel_PowerSource)
        {
          // The old object is detached before the new one is attached. Otherwise a replaced view
          // model would keep the page alive and keep updating it.
          if (cache_ViewModel_PowerSource != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_PowerSource).PropertyChanged -= PropertyChanged_ViewModel_PowerSource;
            cache_ViewModel_PowerSource = null;
          }
          // Passing null only detaches and leaves the cache empty.
          if( obj != null )
          {
            cache_ViewModel_PowerSource = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_PowerSource;
          }
        }
      }

      /// <summary>
      /// Same pattern as the power source handler, but for the environmental sensor view model.
      /// Each changed name refreshes one bound value.
      /// </summary>
      public void PropertyChanged_ViewModel_Ecco(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          EccoViewModel? obj = sender as global::EagleManager.ViewModels.EccoViewModel;

          // An empty name refreshes all nine sensor values at once, including the two temperature
          // objects.
          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Ecco_NeedsCalibration(obj.NeedsCalibration, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_SerialNumber(obj.SerialNumber, DATA_CHANGED);
              // DewPointTemperature is an object with its own listener, below. This call covers
              // the case where the object itself is swapped; changes inside it arrive through
              // PropertyChanged_ViewModel_Ecco_DewPointTemperature.
              bindings.Update_ViewModel_Ecco_DewPointTemperature(obj.DewPointTemperature, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_AmbientHumidity(obj.AmbientHumidity, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_AmbientPressure(obj.AmbientPressure, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_AmbientTemperature(obj.AmbientTemperature, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_IsAvailable(obj.IsAvailable, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_IsConnecting(obj.IsConnecting, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_IsActive(obj.IsActive, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "NeedsCalibration":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_NeedsCalibration(obj.NeedsCalibration, DATA_CHANGED);
                }
                break;

              case "SerialNumber":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_SerialNumber(obj.SerialNumber, DATA_CHANGED);
                }
                break;

              case "DewPointTemperature":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_DewPointTemperature(obj.DewPointTemperature, DATA_CHANGED);
                }
                break;

              case "AmbientHumidity":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_AmbientHumidity(obj.AmbientHumidity, DATA_CHANGED);
                }
                break;

              case "AmbientPressure":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_AmbientPressure(obj.AmbientPressure, DATA_CHANGED);
                }
                break;

              case "AmbientTemperature":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_AmbientTemperature(obj.AmbientTemperature, DATA_CHANGED);
                }
                break;

              case "IsAvailable":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_IsAvailable(obj.IsAvailable, DATA_CHANGED);
                }
                break;

              case "IsConnecting":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_IsConnecting(obj.IsConnecting, DATA_CHANGED);
                }
                break;

              case "IsActive":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_IsActive(obj.IsActive, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks the sensor view model the page is bound to and moves the subscription when the
      /// instance changes. A null argument just detaches.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Ecco(global::EagleManager.ViewModels.EccoViewModel obj)
      {
        if(obj != cache_ViewModel_Ecco)
        {
          if (cache_ViewModel_Ecco != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Ecco).PropertyChanged -= PropertyChanged_ViewModel_Ecco;
            cache_ViewModel_Ecco = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Ecco = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Ecco;
          }
        }
      }

      /// <summary>
      /// Listens on the dew point Temperature object itself, so that a change to its display value
      /// or unit updates the screen without the sensor view model raising anything.
      /// </summary>
      public void PropertyChanged_ViewModel_Ecco_DewPointTemperature(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          Temperature? obj = sender as global::EagleManager.Data.Temperature;

          // An empty name refreshes both the display value and the display unit.
          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Ecco_DewPointTemperature_DisplayValue(obj.DisplayValue, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_DewPointTemperature_DisplayUnit(obj.DisplayUnit, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayValue":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_DewPointTemperature_DisplayValue(obj.DisplayValue, DATA_CHANGED);
                }
                break;

              case "DisplayUnit":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_DewPointTemperature_DisplayUnit(obj.DisplayUnit, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Follows the current dew point Temperature instance. When the sensor replaces the object,
      /// the listener moves to the new one and the old one is released.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Ecco_DewPointTemperature(global::EagleManager.Data.Temperature obj)
      {
        if(obj != cache_ViewModel_Ecco_DewPointTemperature)
        {
          if (cache_ViewModel_Ecco_DewPointTemperature != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Ecco_DewPointTemperature).PropertyChanged -= PropertyChanged_ViewModel_Ecco_DewPointTemperature;
            cache_ViewModel_Ecco_DewPointTemperature = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Ecco_DewPointTemperature = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Ecco_DewPointTemperature;
          }
        }
      }

      /// <summary>
      /// Same as the dew point handler, for the ambient temperature object.
      /// </summary>
      public void PropertyChanged_ViewModel_Ecco_AmbientTemperature(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          Temperature? obj = sender as global::EagleManager.Data.Temperature;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Ecco_AmbientTemperature_DisplayValue(obj.DisplayValue, DATA_CHANGED);
              bindings.Update_ViewModel_Ecco_AmbientTemperature_DisplayUnit(obj.DisplayUnit, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayValue":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_AmbientTemperature_DisplayValue(obj.DisplayValue, DATA_CHANGED);
                }
                break;

              case "DisplayUnit":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Ecco_AmbientTemperature_DisplayUnit(obj.DisplayUnit, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Follows the current ambient temperature instance. The identity check prevents a duplicate
      /// subscription when the same object is set again.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Ecco_AmbientTemperature(global::EagleManager.Data.Temperature obj)
      {
        if(obj != cache_ViewModel_Ecco_AmbientTemperature)
        {
          if (cache_ViewModel_Ecco_AmbientTemperature != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Ecco_AmbientTemperature).PropertyChanged -= PropertyChanged_ViewModel_Ecco_AmbientTemperature;
            cache_ViewModel_Ecco_AmbientTemperature = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Ecco_AmbientTemperature = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Ecco_AmbientTemperature;
          }
        }
      }

#nullable disable
      /// <summary>
      /// Any change to the camera list re-reads the slots at index 1 and 2, whatever the action in
      /// e was (add, remove, replace, reset). Index 0 is never shown on this page.
      /// </summary>
      public void CollectionChanged_ViewModel_Eyes(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          EntityList<EyeViewModel> obj = sender as global::EagleManager.Data.EntityList<EagleManager.ViewModels.EyeViewModel>;

          // If the sender is not the expected list type, no slot is refreshed.
          if( obj != null )
          {
            bindings.Update_ViewModel_Eyes_I1(obj[1], DATA_CHANGED);
            bindings.Update_ViewModel_Eyes_I2(obj[2], DATA_CHANGED);
          }
        }
      }
    
      /// <summary>
      /// Subscribes to CollectionChanged on the current camera list only. Replacing the list
      /// detaches the old one first, so events from a discarded list cannot update the page.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Eyes(global::EagleManager.Data.EntityList<EagleManager.ViewModels.EyeViewModel> obj)
      {
        if(obj != cache_ViewModel_Eyes)
        {
          if (cache_ViewModel_Eyes != null)
          {
            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_Eyes).CollectionChanged -= CollectionChanged_ViewModel_Eyes;
            cache_ViewModel_Eyes = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Eyes = obj;
            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_Eyes;
          }
        }
      }

      /// <summary>
      /// Watches the camera in slot 1 for changes to IsActive, its only bound property.
      /// </summary>
      public void PropertyChanged_ViewModel_Eyes_I1(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          EyeViewModel obj = sender as global::EagleManager.ViewModels.EyeViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Eyes_I1_IsActive(obj.IsActive, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "IsActive":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Eyes_I1_IsActive(obj.IsActive, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks whichever camera currently occupies slot 1. After a collection change puts a
      /// different object there, the listener moves to it.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Eyes_I1(global::EagleManager.ViewModels.EyeViewModel obj)
      {
        if(obj != cache_ViewModel_Eyes_I1)
        {
          if (cache_ViewModel_Eyes_I1 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Eyes_I1).PropertyChanged -= PropertyChanged_ViewModel_Eyes_I1;
            cache_ViewModel_Eyes_I1 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Eyes_I1 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Eyes_I1;
          }
        }
      }

      /// <summary>
      /// Same as slot 1, for the camera in slot 2.
      /// </summary>
      public void PropertyChanged_ViewModel_Eyes_I2(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          EyeViewModel obj = sender as global::EagleManager.ViewModels.EyeViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Eyes_I2_IsActive(obj.IsActive, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "IsActive":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Eyes_I2_IsActive(obj.IsActive, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks whichever camera currently occupies slot 2.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Eyes_I2(global::EagleManager.ViewModels.EyeViewModel obj)
      {
        if(obj != cache_ViewModel_Eyes_I2)
        {
          if (cache_ViewModel_Eyes_I2 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Eyes_I2).PropertyChanged -= PropertyChanged_ViewModel_Eyes_I2;
            cache_ViewModel_Eyes_I2 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Eyes_I2 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Eyes_I2;
          }
        }
      }

      /// <summary>
      /// Any change to the USB list re-reads the eight bound slots, index 1 through 8. Each slot is
      /// refreshed independently, so the order of these calls does not carry meaning.
      /// </summary>
      public void CollectionChanged_ViewModel_Usbs(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          // Slots are read by fixed index rather than from the event's changed items, so a single
          // add or remove still refreshes every bound slot.
          EntityList<UsbPortViewModel> obj = sender as global::EagleManager.Data.EntityList<EagleManager.ViewModels.UsbPortViewModel>;

          if( obj != null )
          {
            bindings.Update_ViewModel_Usbs_I1(obj[1], DATA_CHANGED);
            bindings.Update_ViewModel_Usbs_I2(obj[2], DATA_CHANGED);
            bindings.Update_ViewModel_Usbs_I3(obj[3], DATA_CHANGED);
            bindings.Update_ViewModel_Usbs_I4(obj[4], DATA_CHANGED);
            bindings.Update_ViewModel_Usbs_I8(obj[8], DATA_CHANGED);
            bindings.Update_ViewModel_Usbs_I7(obj[7], DATA_CHANGED);
            bindings.Update_ViewModel_Usbs_I6(obj[6], DATA_CHANGED);
            bindings.Update_ViewModel_Usbs_I5(obj[5], DATA_CHANGED);
          }
        }
      }
    
      /// <summary>
      /// Subscribes to the USB list currently bound. A null or replaced list detaches the previous
      /// subscription first.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Usbs(global::EagleManager.Data.EntityList<EagleManager.ViewModels.UsbPortViewModel> obj)
      {
        if(obj != cache_ViewModel_Usbs)
        {
          if (cache_ViewModel_Usbs != null)
          {
            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_Usbs).CollectionChanged -= CollectionChanged_ViewModel_Usbs;
            cache_ViewModel_Usbs = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Usbs = obj;
            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_Usbs;
          }
        }
      }

      /// <summary>
      /// Refreshes the display name of USB slot 1. DisplayName is the only property bound for each
      /// port.
      /// </summary>
      public void PropertyChanged_ViewModel_Usbs_I1(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          UsbPortViewModel obj = sender as global::EagleManager.ViewModels.UsbPortViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Usbs_I1_DisplayName(obj.DisplayName, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayName":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Usbs_I1_DisplayName(obj.DisplayName, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks the object currently in USB slot 1 and moves the listener when that object changes.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Usbs_I1(global::EagleManager.ViewModels.UsbPortViewModel obj)
      {
        if(obj != cache_ViewModel_Usbs_I1)
        {
          if (cache_ViewModel_Usbs_I1 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Usbs_I1).PropertyChanged -= PropertyChanged_ViewModel_Usbs_I1;
            cache_ViewModel_Usbs_I1 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Usbs_I1 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Usbs_I1;
          }
        }
      }

      /// <summary>
      /// Display name listener for USB slot 2.
      /// </summary>
      public void PropertyChanged_ViewModel_Usbs_I2(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          UsbPortViewModel obj = sender as global::EagleManager.ViewModels.UsbPortViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Usbs_I2_DisplayName(obj.DisplayName, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayName":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Usbs_I2_DisplayName(obj.DisplayName, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks the object currently in USB slot 2.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Usbs_I2(global::EagleManager.ViewModels.UsbPortViewModel obj)
      {
        if(obj != cache_ViewModel_Usbs_I2)
        {
          if (cache_ViewModel_Usbs_I2 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Usbs_I2).PropertyChanged -= PropertyChanged_ViewModel_Usbs_I2;
            cache_ViewModel_Usbs_I2 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Usbs_I2 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Usbs_I2;
          }
        }
      }

      /// <summary>
      /// Display name listener for USB slot 3.
      /// </summary>
      public void PropertyChanged_ViewModel_Usbs_I3(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          UsbPortViewModel obj = sender as global::EagleManager.ViewModels.UsbPortViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Usbs_I3_DisplayName(obj.DisplayName, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayName":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Usbs_I3_DisplayName(obj.DisplayName, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks the object currently in USB slot 3.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Usbs_I3(global::EagleManager.ViewModels.UsbPortViewModel obj)
      {
        if(obj != cache_ViewModel_Usbs_I3)
        {
          if (cache_ViewModel_Usbs_I3 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Usbs_I3).PropertyChanged -= PropertyChanged_ViewModel_Usbs_I3;
            cache_ViewModel_Usbs_I3 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Usbs_I3 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Usbs_I3;
          }
        }
      }

      /// <summary>
      /// Display name listener for USB slot 4.
      /// </summary>
      public void PropertyChanged_ViewModel_Usbs_I4(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          UsbPortViewModel obj = sender as global::EagleManager.ViewModels.UsbPortViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Usbs_I4_DisplayName(obj.DisplayName, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayName":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Usbs_I4_DisplayName(obj.DisplayName, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks the object currently in USB slot 4.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Usbs_I4(global::EagleManager.ViewModels.UsbPortViewModel obj)
      {
        if(obj != cache_ViewModel_Usbs_I4)
        {
          if (cache_ViewModel_Usbs_I4 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Usbs_I4).PropertyChanged -= PropertyChanged_ViewModel_Usbs_I4;
            cache_ViewModel_Usbs_I4 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Usbs_I4 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Usbs_I4;
          }
        }
      }

      /// <summary>
      /// Display name listener for USB slot 8.
      /// </summary>
      public void PropertyChanged_ViewModel_Usbs_I8(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          UsbPortViewModel obj = sender as global::EagleManager.ViewModels.UsbPortViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Usbs_I8_DisplayName(obj.DisplayName, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayName":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Usbs_I8_DisplayName(obj.DisplayName, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks the object currently in USB slot 8.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Usbs_I8(global::EagleManager.ViewModels.UsbPortViewModel obj)
      {
        if(obj != cache_ViewModel_Usbs_I8)
        {
          if (cache_ViewModel_Usbs_I8 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Usbs_I8).PropertyChanged -= PropertyChanged_ViewModel_Usbs_I8;
            cache_ViewModel_Usbs_I8 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Usbs_I8 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Usbs_I8;
          }
        }
      }

      /// <summary>
      /// Display name listener for USB slot 7.
      /// </summary>
      public void PropertyChanged_ViewModel_Usbs_I7(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          string propertyName = e.PropertyName;
          UsbPortViewModel obj = sender as global::EagleManager.ViewModels.UsbPortViewModel;

          if( String.IsNullOrEmpty(propertyName) )
          {
            if( obj != null )
            {
              bindings.Update_ViewModel_Usbs_I7_DisplayName(obj.DisplayName, DATA_CHANGED);
            }
          }
          else
          {
            switch( propertyName )
            {
              case "DisplayName":
                if( obj != null )
                {
                  bindings.Update_ViewModel_Usbs_I7_DisplayName(obj.DisplayName, DATA_CHANGED);
                }
                break;

              default:
                break;
            }
          }
        }
      }
    
      /// <summary>
      /// Tracks the object currently in USB slot 7.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Usbs_I7(global::EagleManager.ViewModels.UsbPortViewModel obj)
      {
        if(obj != cache_ViewModel_Usbs_I7)
        {
          if (cache_ViewModel_Usbs_I7 != null)
          {
            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Usbs_I7).PropertyChanged -= PropertyChanged_ViewModel_Usbs_I7;
            cache_ViewModel_Usbs_I7 = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Usbs_I7 = obj;
            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Usbs_I7;
          }
        }
      }
#nullable enable

      /// <summary>
      /// Any change to the port list re-reads only slots 5, 6 and 7, the ones this page displays.
      /// The other indices are never read here.
      /// </summary>
      public void CollectionChanged_ViewModel_Ports(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
        Eagle4Page_obj1_Bindings bindings;
        if( (bindings = TryGetBindingObject()) != null )
        {
          EntityList<PortViewModel> obj = sender as global::EagleManager.Data.EntityList<EagleManager.ViewModels.PortViewModel>;

          if( obj != null )
          {
            bindings.Update_ViewModel_Ports_I7(obj[7], DATA_CHANGED);
            bindings.Update_ViewModel_Ports_I6(obj[6], DATA_CHANGED);
            bindings.Update_ViewModel_Ports_I5(obj[5], DATA_CHANGED);
          }
        }
      }
    
      /// <summary>
      /// Subscribes to the port list currently bound. The old list is detached before the new one
      /// is attached, and null leaves none attached.
      /// </summary>
      public void UpdateChildListeners_ViewModel_Ports(global::EagleManager.Data.EntityList<EagleManager.ViewModels.PortViewModel> obj)
      {
        if(obj != cache_ViewModel_Ports)
        {
          if (cache_ViewModel_Ports != null)
          {
            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_Ports).CollectionChanged -= CollectionChanged_ViewModel_Ports;
            cache_ViewModel_Ports = null;
          }
          if( obj != null )
          {
            cache_ViewModel_Ports = obj;
            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_Ports;
          }
        }
      }
    }
  }
}
