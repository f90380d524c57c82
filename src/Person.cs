/*
 * Plain data record whose Name, Address and Age properties each read and write their own private
 * field, with no checks; MainPage fills 1000 of them for the grid.
 */
namespace Bridezo.Silverlight.ScrollDataGridExample
{
    public class Person
    {
        private string _name;
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        private string _address;
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }

        private int _age;
        public int Age
        {
            get { return _age; }
            set { _age = value; }
        }

        public Person()
        {
            
        }
    }
}
