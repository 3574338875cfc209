/*
 * Lazily creates one shared instance of T by reflection, with double-checked locking so only the
 * first caller constructs it. T must have no public constructor, or creation throws. The
 * non-public one is called through Activator with nonPublic set to true.
 */
using System;
using System.Reflection;

public class Singleton<T> where T:class{
    private static T m_Instance;

    private static object m_InitLock=new object();

	public Singleton(){
		
	}

    public static T instance(){
        if(m_Instance==null){
            createInstance();
        }
        return m_Instance;
    }

    private static void createInstance(){
        lock (m_InitLock){
            if (m_Instance==null){
                Type t=typeof(T);
				
                ConstructorInfo[] ctors= t.GetConstructors();

				if ( ctors.Length > 0 ) {
					throw new InvalidOperationException( string.Format(
						"{0} has at least one accesible ctor making it impossible to enforce singleton behaviour", t.Name ) );
				}

                m_Instance = (T)Activator.CreateInstance(t,true);
            }
        }
    }
}
