#pragma warning disable 1591

namespace Operator.Website.NativeApp.Droid {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public partial class Drawable {
            
            // aapt resource value: 0x7F020000
            public const int aboutus = 2130837504;
            
            // aapt resource value: 0x7F020001
            public const int acceptbluecircle = 2130837505;
            
            // aapt resource value: 0x7F020002
            public const int alertcirclered = 2130837506;
            
            // aapt resource value: 0x7F020003
            public const int arrowdown = 2130837507;
            
            // aapt resource value: 0x7F020004
            public const int arrowleft = 2130837508;
            
            // aapt resource value: 0x7F020005
            public const int arrowright = 2130837509;
            
            // aapt resource value: 0x7F020006
            public const int check = 2130837510;
            
            // aapt resource value: 0x7F020007
            public const int contactus = 2130837511;
            
            // aapt resource value: 0x7F020008
            public const int crossrecgray = 2130837512;
            
            // aapt resource value: 0x7F020009
            public const int custom_cursor = 2130837513;
            
            // aapt resource value: 0x7F02000A
            public const int drafts = 2130837514;
            
            // aapt resource value: 0x7F02000B
            public const int editlight = 2130837515;
            
            // aapt resource value: 0x7F02000C
            public const int email = 2130837516;
            
            // aapt resource value: 0x7F02000D
            public const int faceid = 2130837517;
            
            // aapt resource value: 0x7F02000E
            public const int faq = 2130837518;
            
            // aapt resource value: 0x7F02000F
            public const int favorite = 2130837519;
            
            // aapt resource value: 0x7F020010
            public const int favorites = 2130837520;
            
            // aapt resource value: 0x7F020011
            public const int forbiden = 2130837521;
            
            // aapt resource value: 0x7F020012
            public const int home = 2130837522;
            
            // aapt resource value: 0x7F020013
            public const int homeselected = 2130837523;
            
            // aapt resource value: 0x7F020014
            public const int ic_app = 2130837524;
            
            // aapt resource value: 0x7F020015
            public const int instagram = 2130837525;
            
            // aapt resource value: 0x7F020016
            public const int language = 2130837526;
            
            // aapt resource value: 0x7F020017
            public const int live = 2130837527;
            
            // aapt resource value: 0x7F020018
            public const int livescore = 2130837528;
            
            // aapt resource value: 0x7F020019
            public const int liveselected = 2130837529;
            
            // aapt resource value: 0x7F02001A
            public const int livesupport = 2130837530;
            
            // aapt resource value: 0x7F02001B
            public const int lockclosed = 2130837531;
            
            // aapt resource value: 0x7F02001C
            public const int lockopened = 2130837532;
            
            // aapt resource value: 0x7F02001D
            public const int more = 2130837533;
            
            // aapt resource value: 0x7F02001E
            public const int moreselected = 2130837534;
            
            // aapt resource value: 0x7F02001F
            public const int mybets = 2130837535;
            
            // aapt resource value: 0x7F020020
            public const int mybetsselected = 2130837536;
            
            // aapt resource value: 0x7F020021
            public const int plus = 2130837537;
            
            // aapt resource value: 0x7F020022
            public const int privacypolicy = 2130837538;
            
            // aapt resource value: 0x7F020023
            public const int promo = 2130837539;
            
            // aapt resource value: 0x7F020024
            public const int promoselected = 2130837540;
            
            // aapt resource value: 0x7F020025
            public const int renvavex_logo = 2130837541;
            
            // aapt resource value: 0x7F020026
            public const int rules = 2130837542;
            
            // aapt resource value: 0x7F020027
            public const int search = 2130837543;
            
            // aapt resource value: 0x7F020028
            public const int sendemailblue = 2130837544;
            
            // aapt resource value: 0x7F020029
            public const int smartphone = 2130837545;
            
            // aapt resource value: 0x7F02002A
            public const int sport = 2130837546;
            
            // aapt resource value: 0x7F02002B
            public const int sportselected = 2130837547;
            
            // aapt resource value: 0x7F02002C
            public const int statistics = 2130837548;
            
            // aapt resource value: 0x7F02002D
            public const int termsofuse = 2130837549;
            
            // aapt resource value: 0x7F02002E
            public const int timeyellow = 2130837550;
            
            // aapt resource value: 0x7F02002F
            public const int torsavexlogodark = 2130837551;
            
            // aapt resource value: 0x7F020030
            public const int touchid = 2130837552;
            
            // aapt resource value: 0x7F020031
            public const int tutorials = 2130837553;
            
            // aapt resource value: 0x7F020032
            public const int twitter = 2130837554;
            
            // aapt resource value: 0x7F020033
            public const int user = 2130837555;
            
            // aapt resource value: 0x7F020034
            public const int userselected = 2130837556;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class String {
            
            // aapt resource value: 0x7F030000
            public const int app_name = 2130903040;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public partial class Style {
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
