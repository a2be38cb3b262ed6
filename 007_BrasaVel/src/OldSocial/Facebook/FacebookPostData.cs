/*
 * A FacebookPostData bundles the name, description, link, image and caption of a wall post. The
 * private constructor means it can only be built with all five values, which are stored as given.
 */
using System;

namespace OldSocial.Facebook
{
    public class FacebookPostData
    {
        public String _name;
        public String _description;
        public String _link;
        public String _image;
        public String _caption;

        private FacebookPostData() {
        }

        public FacebookPostData(String name, String description, String link, String image, String caption) {
            _name = name;
            _description = description;
            _link = link;
            _image = image;
            _caption = caption;
        }
    }
}
