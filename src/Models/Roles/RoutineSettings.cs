/*
 * The shared base of the role settings: a host settings file plus the change-notice overloads the
 * job models call, each announcing the property's name through the host's OnPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using ff14bot.Helpers;

namespace MelmeVan.Models.Roles
{
    public abstract class RoutineSettings : JsonSettings
    {
        protected RoutineSettings(string path) : base(path)
        {
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e) => OnPropertyChanged(e.PropertyName);

        protected void OnPropertyChanged<T>(Expression<Func<T>> property) => OnPropertyChanged(NameOf(property));

        protected void NotifyOfPropertyChange<T>(Expression<Func<T>> property) => OnPropertyChanged(NameOf(property));

        protected void NotifyPropertyChanged<T>(Expression<Func<T>> property) => OnPropertyChanged(NameOf(property));

        protected void NotifyPropertyChanged(string name) => OnPropertyChanged(name);

        /// <summary>
        /// Announces the change under the key's name, then writes the file.
        /// </summary>
        public void Save(Key key)
        {
            OnPropertyChanged(key.ToString());
            Save();
        }

        // () => X gives the member name X.
        private static string NameOf<T>(Expression<Func<T>> property) => ((MemberExpression)property.Body).Member.Name;
    }
}
