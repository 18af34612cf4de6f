using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.BusinessSolutions.SmallBusinessAccounting;


namespace TimeImportAddin
{
    class DriverRegistration : IDriverFactoryV2, IDriverRegistrationFactoryV2
    {
        /// <summary>
        /// Every loader except LoadUIAddInDriver returns null for any guid.
        /// </summary>
        public ISmallBusinessApplicationOnlineBanking LoadOnlineBankingDriver(Guid driverGuid)
        {
            return null;
        }

        public IPaymentMethodDriver LoadPaymentMethodDriver(Guid driverGuid, IDocument ownerDocument)
        {
            return null;
        }

        public ISdkAddInDriver LoadSdkAddInDriver(Guid driverGuid, IBaseMasterEntity ownerEntity)
        {
            return null;
        }

        //this is the interesting part
        public IUIAddInDriver LoadUIAddInDriver(Guid driverGuid)
        {
            //match on the guid from our ui class
            if (driverGuid.CompareTo(TimeImportAddinClass.Guid) == 0)
            {
                //if we match, return a new instance of the ui class
                return new TimeImportAddinClass();
            }

            // Any guid other than TimeImportAddinClass.Guid gets no driver.
            return null;
        }

        public ISbaECommerceDriverV2 LoadECommerceDriver(Guid driverGuid, ISmallBusinessInstanceV2 instance)
        {
            return null;
        }

        public IPaymentDriverV2 LoadPaymentDriver(Guid driverGuid, object contextObject, ISmallBusinessInstanceV2 instance)
        {
            return null;
        }

        public IReportAddInDriverV2 LoadReportAddInDriver(Guid driverGuid, ISmallBusinessInstanceV2 instance)
        {
            return null;
        }
        /// <summary>
        /// Produces at most one DriverInfo, keyed by the same TimeImportAddinClass.Guid that
        /// LoadUIAddInDriver matches, so registration and loading stay tied to one id.
        /// </summary>
        public ICollection GetDriverInfos(ISmallBusinessInstance instance)
        {
            // instance is dereferenced without a null check, so callers must pass a live instance.
            int buildMajor = instance.GetDatabaseVersionInformation().MajorVersion;
            string locale = instance.Locale;

            List<DriverInfo> driverInfoCollection = new List<DriverInfo>();

            // check to see if the driver should be registered under
            // the given conditions.
            if (TimeImportAddinClass.ShouldBeRegistered(buildMajor, locale))
            {
                // create a new DriverInfo object to save the driver
                // information
                DriverInfo info = new DriverInfo("TimeImportAddin", 
                    "Add In to allow time entries to be imported into the system.",
                    DriverType.AddInDriver, TimeImportAddinClass.Guid, typeof(TimeImportAddinClass).FullName,
                    Guid.Empty, null, false, string.Empty);

                // add the DriverInfo object to our driver collection
                 driverInfoCollection.Add(info);
            }

            // When ShouldBeRegistered rejects the build and locale, this returns an empty list
            // rather than null.
            return driverInfoCollection;               
 
        }
    }
}
