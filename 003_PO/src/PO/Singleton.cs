/*
 * Holds one lazily created static instance of T, which stays unset until _createSingleton runs and
 * is cleared again by _destroySingleton.
 */
using System;

namespace PO
{
	public class Singleton<T> where T : new()
	{
		private static T _instance;

		public static T Instance { get { return _instance; } }

        /// <summary>
        /// 싱글톤 생성용 함수
        /// </summary>
        /// <param name="constructor_args">인자 있다면 보내 줘야 함.</param>
        public static void _createSingleton(params object[] constructor_args)
        {
            // Later calls keep the first instance and ignore their arguments.
            if (_instance == null)
            {
                // With arguments, Activator picks a constructor that matches them at run time;
                // without any, the parameterless constructor is used.
                if (constructor_args.Length > 0)
                {
                    _instance = (T)Activator.CreateInstance(typeof(T), constructor_args);
                }
                else
                {
                    _instance = new T();
                }
            }
        }

		public static void _destroySingleton()
		{
			_instance = default(T);
		}
	}
}
