/*
 * Serves a cardholder's photo looked up by GUID. When the cardholder exists but has no photo, it
 * falls back to a bundled placeholder image.
 */
using RALNONO.Server.API.DAL;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Net.Http.Headers;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    public class PhotosController : Controller
    {
        private Am8ApiDbContext _context;
        private string _avatarPath;

        public PhotosController(Am8ApiDbContext context, IWebHostEnvironment environment)
        {
            _context = context;
            // Path to the placeholder image under wwwroot/images, resolved once from the content
            // root.
            _avatarPath = Path.Combine(environment.ContentRootPath, "wwwroot", "images", "missing_avatar.png");
        }

        [Route("Photos/{id}")]
        [HttpGet]
        public async Task<IActionResult> Index(string id)
        {
            // An id that does not parse as a GUID gets 404, and so does a GUID with no matching
            // cardholder.
            if (Guid.TryParse(id, out var uid))
            {
                var cardholder = await _context.API_Cardholder.FirstOrDefaultAsync(s => s.UID == uid);


                if (cardholder != null && cardholder.Photo != null) {
                    // A stored photo may be cached by clients and proxies for 300 seconds, which
                    // is five minutes; the placeholder is sent without this header.
                    Response.Headers[HeaderNames.CacheControl] = "public,max-age=300";
                    return File(cardholder.Photo, "image/jpeg");
                }
                if ( cardholder == null )
                {
                    return NotFound(id);
                } 
                // The placeholder is read from disk on every such request and sent as PNG, while
                // stored photos are sent as JPEG.
                var buffer = System.IO.File.ReadAllBytes(_avatarPath);
                return File(buffer, "image/png");
            };
            return NotFound(id);
        }
    }
}
