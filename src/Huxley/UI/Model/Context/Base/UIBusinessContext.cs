using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

namespace VALNEVIK.Huxley.UI.Model.Context.Base
{
    /// <summary>
    /// A UI context on an open company file. Services come from the ServiceRegistry; the company,
    /// its preferences and lookup rows are read through services once and cached until reset. The
    /// cache is shared by all contexts on the same company file, so a reset in one view's context
    /// reaches the others.
    /// </summary>
    public class UIBusinessContext : IUIContext
    {
        private static readonly ConditionalWeakTable<IUICompanyFile, CompanyFileCache> Caches =
            new ConditionalWeakTable<IUICompanyFile, CompanyFileCache>();

        private readonly Dictionary<Type, List<IUIBusinessRuleDescriptor>> _objectRules =
            new Dictionary<Type, List<IUIBusinessRuleDescriptor>>();
        private readonly CompanyFileCache _cache;

        public UIBusinessContext(IUICompanyFile companyFile)
        {
            CompanyFile = companyFile;
            _cache = companyFile == null ? new CompanyFileCache() : Caches.GetValue(companyFile, f => new CompanyFileCache());
        }

        public IUICompanyFile CompanyFile { get; }

        public IUIProductProfile ProductProfile
        {
            get { return CompanyFile == null ? null : CompanyFile.ProductProfile; }
        }

        public IUIViewPresenter Presenter { get; set; }

        public IEventPublisher EventPublisher
        {
            get { return UIEventPublisher.Default; }
        }

        public ICompany Company
        {
            get { return _cache.Company ?? (_cache.Company = CreateService<IUICompanyService>().GetCompany()); }
        }

        public IUICompanyPreferences CompanyPreferences
        {
            get { return _cache.CompanyPreferences ?? (_cache.CompanyPreferences = CreateService<IUICompanyService>().GetCompanyPreferences()); }
        }

        public T CreateService<T>() where T : class
        {
            return CreateService<T>(true);
        }

        /// <summary>
        /// The registry holds one instance of each service, so cached and new requests get the same one.
        /// </summary>
        public T CreateService<T>(bool cached) where T : class
        {
            return ServiceRegistry.Resolve<T>();
        }

        public bool TryGetLookupData<T>(out IEnumerable<T> data) where T : class, ILookupKey
        {
            object rows;
            if (!_cache.Lookups.TryGetValue(typeof(T), out rows))
            {
                var loaded = CreateService<IUILookupService>().GetLookupData<T>();
                rows = loaded == null ? null : loaded.ToList();
                if (rows != null)
                {
                    _cache.Lookups[typeof(T)] = rows;
                }
            }

            data = rows as IEnumerable<T>;
            return data != null;
        }

        public void RefreshLookupDataCache<T>() where T : class, ILookupKey
        {
            _cache.Lookups.Remove(typeof(T));
        }

        public void RefreshCache(SetType setType)
        {
            ResetCachedObjects(setType);
        }

        /// <summary>
        /// Company drops the company and its preferences; SetTFN drops the lookup rows, which carry tax file numbers.
        /// </summary>
        public void ResetCachedObjects(SetType setType)
        {
            switch (setType)
            {
                case SetType.Company:
                    _cache.Company = null;
                    _cache.CompanyPreferences = null;
                    break;
                case SetType.SetTFN:
                    _cache.Lookups.Clear();
                    break;
            }
        }

        public string GetCurrentUserDocumentsPath(bool create)
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (string.IsNullOrEmpty(path))
            {
                path = Path.GetTempPath();
            }

            if (create)
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Sets the rules of the properties the given rules are on; rules of other properties of the type are kept.
        /// </summary>
        public void SetObjectRules(Type uiObjectType, IEnumerable<IUIBusinessRuleDescriptor> rules)
        {
            var newRules = (rules ?? Enumerable.Empty<IUIBusinessRuleDescriptor>()).ToList();
            List<IUIBusinessRuleDescriptor> typeRules;
            if (!_objectRules.TryGetValue(uiObjectType, out typeRules))
            {
                _objectRules[uiObjectType] = typeRules = new List<IUIBusinessRuleDescriptor>();
            }

            var properties = new HashSet<string>(newRules.Select(r => r.PropertyName));
            typeRules.RemoveAll(r => properties.Contains(r.PropertyName));
            typeRules.AddRange(newRules);
        }

        /// <summary>
        /// The rules set for the type and for its base types.
        /// </summary>
        public IEnumerable<IUIBusinessRuleDescriptor> GetObjectRules(Type uiObjectType)
        {
            var rules = new List<IUIBusinessRuleDescriptor>();
            for (var type = uiObjectType; type != null; type = type.BaseType)
            {
                List<IUIBusinessRuleDescriptor> typeRules;
                if (_objectRules.TryGetValue(type, out typeRules))
                {
                    rules.AddRange(typeRules);
                }
            }

            return rules;
        }

        private class CompanyFileCache
        {
            public ICompany Company;
            public IUICompanyPreferences CompanyPreferences;
            public readonly Dictionary<Type, object> Lookups = new Dictionary<Type, object>();
        }
    }
}
